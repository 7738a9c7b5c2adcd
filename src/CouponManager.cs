using UnityEngine;

/// <summary>
/// Redeems the coupon codes of the Data_Coupon table. Each code pays once: its items go to the
/// account and the code is remembered under COUPON_<code>.
/// </summary>
public static class CouponManager
{
	public static void UseCoupon(string code)
	{
		code = code == null ? string.Empty : code.Trim();

		Data_CouponRow row = code.Length == 0 ? null : TableManager._DATA_COUPON.GetRow(code);
		if (row == null)
		{
			PopupMessageBox.Show(STR.SYS_POPUP_COUPON_UNKNOWN);
			return;
		}

		string key = "COUPON_" + row.m_UniqueIndex;
		if (EncryptedPlayerPrefs.GetInt(key, 0) != 0)
		{
			PopupMessageBox.Show(STR.SYS_POPUP_COUPON_EXPIRE);
			return;
		}
		EncryptedPlayerPrefs.SetInt(key, 1);

		GiveItem(row.m_ItemIndex1, row.m_ItemCount1);
		GiveItem(row.m_ItemIndex2, row.m_ItemCount2);
		GiveItem(row.m_ItemIndex3, row.m_ItemCount3);
		GiveItem(row.m_ItemIndex4, row.m_ItemCount4);
		GiveItem(row.m_ItemIndex5, row.m_ItemCount5);
		GiveItem(row.m_ItemIndex6, row.m_ItemCount6);

		// m_PopupMessage is a String_System key, such as POPUP_COUPON_001.
		PopupMessageBox.Show(SHString.To(row.m_PopupMessage));
	}

	static void GiveItem(int index, int count)
	{
		// Unused pairs are index 0 (NONE) and count 0.
		if (index == (int)eITEM_INDEX.NONE || count <= 0)
		{
			return;
		}

		// The currencies go through their totals so the UI hears of the change.
		switch ((eITEM_INDEX)index)
		{
			case eITEM_INDEX.COIN:
				GameManager.ACCOUNT.totalCoin += count;
				break;
			case eITEM_INDEX.CASH:
				GameManager.ACCOUNT.totalCash += count;
				break;
			case eITEM_INDEX.MEDAL:
				GameManager.ACCOUNT.totalMedal += count;
				break;
			case eITEM_INDEX.UP_POINT:
				GameManager.ACCOUNT.totalUpPoint += count;
				break;
			default:
				GameManager.AddMaterial(index, count);
				break;
		}
	}
}
