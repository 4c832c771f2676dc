/*
 * Adds two TimeMgr queries: hours until the next daily supply, and where a time falls in an
 * ordered time list.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;
using System.Collections.Generic;

public partial class TimeMgr : MonoBehaviour
{
	#region 供外界调用的方法
	/**
	 * @brief 距离下一次每日补给的小时数
	 * @return int：小时数
	 */
	public int GetNextDailySupplyHour()
	{
		int hours = 0;
		SelectionState now = GetCurrentTime();
		SelectionState supplyTime = ServiceLocator.AudioService.CurrencyManager.SupplyTime;
		// Only Length is compared; a positive difference means the supply is still ahead today.
		int diff = supplyTime.Length - now.Length;
		if (diff > 0)
		{
			hours = diff;
		}
		else
		{
			SelectionState nextSupply = new SelectionState();
			SelectionState oneDay = new SelectionState();
			oneDay.Row = 0;
			oneDay.SelectedIndex = 0;
			oneDay.Column = 0;
			// Length 24 moves a passed or equal supply time to the next day.
			oneDay.Length = 24;
			nextSupply = AddHoursWithWrap(supplyTime, oneDay);
			hours = HourBetweenDate(now, nextSupply);
		}
		return hours;
	}
	/**
	 * @brief 获取时间在时间列表中的位置
	 * @return int：索引
	 */
	public int GetTimeIndex(SelectionState time, System.Collections.Generic.List<SelectionState> timeList)
	{
		int index = 0;
		// Returns the first index where IfTimeOver is false; otherwise Count, so an empty list
		// gives 0.
		for (int m = 0; m < timeList.Count; m++)
		{
			SelectionState entry = timeList[m];
			bool isOver = IfTimeOver(time, entry);
			if (!isOver)
			{
				index = m;
				return index;
			}
			index = m + 1;
		}
		return index;
	}
	#endregion
}
