/*
 * Turns the object's local rotation by mouse movement each frame, stopping pitch and yaw at set
 * angle bands.
 */
using UnityEngine;

public class CameraRotator : MonoBehaviour
{
    public float moveSpeed = 5.0f;
    private void Update()
    {
        // At the default speed, one axis unit turns 0.15 degrees.
        float num = Input.GetAxis("Mouse X") * this.moveSpeed * 0.03f;
        float num2 = Input.GetAxis("Mouse Y") * this.moveSpeed * 0.03f;
        Vector3 localEulerAngles = base.transform.localEulerAngles;
        // Positive Y input lowers x, since it is negated below, so lowering stops under 335 and
        // raising stops over 355.
        if (localEulerAngles.x < 335f && num2 > 0f)
        {
            num2 = 0f;
        }
        else
        {
            if (localEulerAngles.x > 355f && num2 < 0f)
            {
                num2 = 0f;
            }
        }
        // For example, at y = 40 with positive X input, y stays put.
        if (localEulerAngles.y < 335f && localEulerAngles.y > 180f && num < 0f)
        {
            num = 0f;
        }
        else
        {
            if (localEulerAngles.y > 30f && localEulerAngles.y < 90f && num > 0f)
            {
                num = 0f;
            }
        }
        base.transform.localEulerAngles = new Vector3(localEulerAngles.x + num2 * -1f, localEulerAngles.y + num, localEulerAngles.z);
    }
}
