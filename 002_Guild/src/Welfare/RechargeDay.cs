using System;
using UnityEngine;

namespace Welfare
{
    /// <summary>
    /// The daily recharge rebate page: for each day of the week, what was recharged and whether
    /// its rebate was taken.
    /// </summary>
    public class RechargeDay : MonoBehaviour
    {
        public void SetRechargeInfo(DayOfWeek day, uint rechargeMoney, uint getReward)
        {
            Transform row = transform.Find(day.ToString());
            row.Find("Money").GetComponent<UILabel>().text = rechargeMoney.ToString();
            row.Find("HasGot").gameObject.SetActive(getReward != 0);
        }
    }
}
