/*
 * Shows or hides all children together according to the current local month, where monthSetup
 * index 0 is January; if the list is too short to hold that month, the children are left
 * untouched.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 월 마다 보이게 시키는것
/// </summary>
public class MonthObject : MonoBehaviour {
    public List<bool> monthSetup = new List<bool>();
  
    void Awake()
    {
        int mon = DateTime.Now.Month-1;
        for(int i=0 ; i < transform.childCount ; ++i)
        {
            GameObject go = transform.GetChild(i).gameObject;
            if(mon >= 0 && mon < monthSetup.Count)
            {
                go.SetActive(monthSetup[mon]);
            }
        }
    }
}
