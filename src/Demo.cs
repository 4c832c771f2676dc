/*
 * Shows a centered button that alternately starts GUIAnimSystemFREE MoveIn and MoveOut animations
 * on this object's transform. A click sets m_Timer to m_WaitTime (4 seconds). Update then counts
 * it down each frame, and at zero flips m_IsMoveIn. Meanwhile OnGUI hides the button, so the next
 * label appears only after the wait.
 */
using UnityEngine;

public class Demo : MonoBehaviour // 测试代码
{
    // 当前计时时间
    private float m_Timer;

    // 最大计时时间
    private float m_WaitTime = 4.0f;

    // 是否移动进入显示
    private bool m_IsMoveIn = true;

    // Update is called once per frame
    void Update()
    {
        // 如果大于0 小于等于最大时间
        if (m_Timer > 0 && m_Timer <= m_WaitTime)
        {
            // 递减
            m_Timer -= Time.deltaTime;

            // 如果小于等于0
            if (m_Timer <= 0)
            {
                // 时间赋值0
                m_Timer = 0;

                // 切换
                m_IsMoveIn = !m_IsMoveIn;
            }
        }
    }

    /// <summary>
    /// Unity calls Awake even on a disabled component, so the enabled check keeps a disabled Demo
    /// from changing the shared animation speed and auto-animation settings.
    /// </summary>
    void Awake()
    {
        // 验证启动开关是否打开
        if (enabled)
        {
            // 动画速度
            GUIAnimSystemFREE.Instance.m_GUISpeed = 1;

            // 关闭自动动画
            GUIAnimSystemFREE.Instance.m_AutoAnimation = false;
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// The button appears only while m_Timer is 0, which holds at start. Its position uses integer
    /// division, so a 1921x1080 screen places it at (910, 515).
    /// </summary>
    void OnGUI()
    {
        // 如果开始移动
        if (m_Timer <= 0)
        {
            // 实例化需求矩形
            var Rect = new Rect(((Screen.width - 100) / 2), ((Screen.height - 50) / 2), 100, 50);

            // 如果是移入
            if (m_IsMoveIn)
            {
                // 如果点击了控件
                if (GUI.Button(Rect, "MoveIn"))
                {
                    // 启动对应控件的动画
                    GUIAnimSystemFREE.Instance.MoveIn(transform, true);

                    // 重置计时时间
                    m_Timer = m_WaitTime;
                }
            }
            // 否则 是移出
            else
            {
                // 如果点击了控件
                if (GUI.Button(Rect, "MoveOut"))
                {
                    // 启动对应控件的动画
                    GUIAnimSystemFREE.Instance.MoveOut(transform, true);

                    // 重置计时时间
                    m_Timer = m_WaitTime;
                }
            }
        }
    }
}
