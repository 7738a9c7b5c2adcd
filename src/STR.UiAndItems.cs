/*
 * Exposes a run of static string properties on the partial STR class. Each getter forwards one
 * fixed argument to SHString.To and returns what comes back. Nothing here keeps state or caches a
 * result, so every read makes a fresh call and reflects whatever SHString.To yields at that
 * moment. Almost every argument is a literal that copies the property name. The ITEM_NAME getters
 * whose middle number is 10 pass string.Empty instead. No getter depends on another, so they can
 * be read in any order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class STR
{
	/// <summary>
	/// The result comes from SHString.To applied to the literal "ITEM_NAME_7_4_4". That literal is
	/// a separate string from the property name, so renaming the property leaves the argument
	/// unchanged, while editing the literal changes what SHString.To receives. This block runs from
	/// ITEM_NAME_7_4_4 to ITEM_NAME_7_10_4, with the middle number stepping by one and the last
	/// number fixed at 4.
	/// </summary>
	public static string ITEM_NAME_7_4_4
	{
		get
		{
			// Because nothing is stored, two reads of this property make two separate SHString.To
			// calls.
			return SHString.To("ITEM_NAME_7_4_4");
		}
	}

	public static string ITEM_NAME_7_5_4
	{
		get
		{
			return SHString.To("ITEM_NAME_7_5_4");
		}
	}

	public static string ITEM_NAME_7_6_4
	{
		get
		{
			return SHString.To("ITEM_NAME_7_6_4");
		}
	}

	public static string ITEM_NAME_7_7_4
	{
		get
		{
			return SHString.To("ITEM_NAME_7_7_4");
		}
	}

	public static string ITEM_NAME_7_8_4
	{
		get
		{
			return SHString.To("ITEM_NAME_7_8_4");
		}
	}

	public static string ITEM_NAME_7_9_4
	{
		get
		{
			return SHString.To("ITEM_NAME_7_9_4");
		}
	}

	/// <summary>
	/// Unlike the rest of its block, this getter passes string.Empty rather than the text of its
	/// own name. Its result therefore cannot be predicted from the naming pattern. Any change to
	/// what it asks for has to be made in this getter itself.
	/// </summary>
	public static string ITEM_NAME_7_10_4
	{
		get
		{
			return SHString.To(string.Empty);
		}
	}

	/// <summary>
	/// The ITEM_NAME_8 series starts here. It has four blocks of ten getters, whose last number is
	/// 1, 2, 3 and 4 in turn. Inside each block the middle number climbs from 1 to 10. Only the
	/// middle number 10 breaks the rule that the argument equals the name.
	/// </summary>
	public static string ITEM_NAME_8_1_1
	{
		get
		{
			// For example, ITEM_NAME_8_1_1 passes exactly "ITEM_NAME_8_1_1", so the argument can
			// be checked against the property name at a glance.
			return SHString.To("ITEM_NAME_8_1_1");
		}
	}

	public static string ITEM_NAME_8_2_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_2_1");
		}
	}

	public static string ITEM_NAME_8_3_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_3_1");
		}
	}

	public static string ITEM_NAME_8_4_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_4_1");
		}
	}

	public static string ITEM_NAME_8_5_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_5_1");
		}
	}

	public static string ITEM_NAME_8_6_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_6_1");
		}
	}

	public static string ITEM_NAME_8_7_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_7_1");
		}
	}

	public static string ITEM_NAME_8_8_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_8_1");
		}
	}

	public static string ITEM_NAME_8_9_1
	{
		get
		{
			return SHString.To("ITEM_NAME_8_9_1");
		}
	}

	/// <summary>
	/// Like ITEM_NAME_7_10_4, this getter passes string.Empty instead of "ITEM_NAME_8_10_1", so it
	/// does not follow the block's naming pattern.
	/// </summary>
	public static string ITEM_NAME_8_10_1
	{
		get
		{
			return SHString.To(string.Empty);
		}
	}

	/// <summary>
	/// This is the second block of the 8 series, with the same layout as the first but a trailing
	/// 2. ITEM_NAME_8_3_2, for instance, passes "ITEM_NAME_8_3_2".
	/// </summary>
	public static string ITEM_NAME_8_1_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_1_2");
		}
	}

	public static string ITEM_NAME_8_2_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_2_2");
		}
	}

	public static string ITEM_NAME_8_3_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_3_2");
		}
	}

	public static string ITEM_NAME_8_4_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_4_2");
		}
	}

	public static string ITEM_NAME_8_5_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_5_2");
		}
	}

	public static string ITEM_NAME_8_6_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_6_2");
		}
	}

	public static string ITEM_NAME_8_7_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_7_2");
		}
	}

	public static string ITEM_NAME_8_8_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_8_2");
		}
	}

	public static string ITEM_NAME_8_9_2
	{
		get
		{
			return SHString.To("ITEM_NAME_8_9_2");
		}
	}

	/// <summary>
	/// This getter also passes string.Empty rather than its own name, matching the tenth entry of
	/// each other block.
	/// </summary>
	public static string ITEM_NAME_8_10_2
	{
		get
		{
			return SHString.To(string.Empty);
		}
	}

	/// <summary>
	/// This is the third block of the 8 series. Each getter still passes a literal equal to its
	/// property name, apart from the tenth.
	/// </summary>
	public static string ITEM_NAME_8_1_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_1_3");
		}
	}

	public static string ITEM_NAME_8_2_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_2_3");
		}
	}

	public static string ITEM_NAME_8_3_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_3_3");
		}
	}

	public static string ITEM_NAME_8_4_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_4_3");
		}
	}

	public static string ITEM_NAME_8_5_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_5_3");
		}
	}

	public static string ITEM_NAME_8_6_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_6_3");
		}
	}

	public static string ITEM_NAME_8_7_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_7_3");
		}
	}

	public static string ITEM_NAME_8_8_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_8_3");
		}
	}

	public static string ITEM_NAME_8_9_3
	{
		get
		{
			return SHString.To("ITEM_NAME_8_9_3");
		}
	}

	/// <summary>
	/// As in the other blocks, the tenth getter passes string.Empty rather than "ITEM_NAME_8_10_3".
	/// </summary>
	public static string ITEM_NAME_8_10_3
	{
		get
		{
			return SHString.To(string.Empty);
		}
	}

	/// <summary>
	/// This is the fourth and last block of the 8 series, with a trailing 4. Its layout and its
	/// exception at the middle number 10 are the same as in the first three blocks.
	/// </summary>
	public static string ITEM_NAME_8_1_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_1_4");
		}
	}

	public static string ITEM_NAME_8_2_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_2_4");
		}
	}

	public static string ITEM_NAME_8_3_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_3_4");
		}
	}

	public static string ITEM_NAME_8_4_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_4_4");
		}
	}

	public static string ITEM_NAME_8_5_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_5_4");
		}
	}

	public static string ITEM_NAME_8_6_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_6_4");
		}
	}

	public static string ITEM_NAME_8_7_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_7_4");
		}
	}

	public static string ITEM_NAME_8_8_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_8_4");
		}
	}

	public static string ITEM_NAME_8_9_4
	{
		get
		{
			return SHString.To("ITEM_NAME_8_9_4");
		}
	}

	/// <summary>
	/// This is the last of the getters that pass string.Empty. Every getter after this point passes
	/// a literal equal to its own name.
	/// </summary>
	public static string ITEM_NAME_8_10_4
	{
		get
		{
			return SHString.To(string.Empty);
		}
	}

	/// <summary>
	/// Eight ITEM_TYPE getters follow, each passing its own name to SHString.To. Nothing in this
	/// class links a type to any ITEM_NAME getter; any such pairing lives with the callers.
	/// </summary>
	public static string ITEM_TYPE_ATTACK
	{
		get
		{
			return SHString.To("ITEM_TYPE_ATTACK");
		}
	}

	public static string ITEM_TYPE_SHIELD
	{
		get
		{
			return SHString.To("ITEM_TYPE_SHIELD");
		}
	}

	public static string ITEM_TYPE_MAX_HP
	{
		get
		{
			return SHString.To("ITEM_TYPE_MAX_HP");
		}
	}

	public static string ITEM_TYPE_ATTACK_SPEED
	{
		get
		{
			return SHString.To("ITEM_TYPE_ATTACK_SPEED");
		}
	}

	public static string ITEM_TYPE_MOVE_SPEED
	{
		get
		{
			return SHString.To("ITEM_TYPE_MOVE_SPEED");
		}
	}

	public static string ITEM_TYPE_CRI_CHANCE
	{
		get
		{
			return SHString.To("ITEM_TYPE_CRI_CHANCE");
		}
	}

	public static string ITEM_TYPE_CRI_DAMAGE
	{
		get
		{
			return SHString.To("ITEM_TYPE_CRI_DAMAGE");
		}
	}

	public static string ITEM_TYPE_HP_REGEN
	{
		get
		{
			return SHString.To("ITEM_TYPE_HP_REGEN");
		}
	}

	/// <summary>
	/// The STAGE_UNLOCK_TEXT suffixes are two digits. The first digit runs from 1 to 4 and the
	/// second from 0 to 4, which gives twenty getters. There is no getter for endings such as _15
	/// or _25.
	/// </summary>
	public static string STAGE_UNLOCK_TEXT_10
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_10");
		}
	}

	public static string STAGE_UNLOCK_TEXT_11
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_11");
		}
	}

	public static string STAGE_UNLOCK_TEXT_12
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_12");
		}
	}

	public static string STAGE_UNLOCK_TEXT_13
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_13");
		}
	}

	public static string STAGE_UNLOCK_TEXT_14
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_14");
		}
	}

	/// <summary>
	/// This is the start of the second ten, 20 to 24. It mirrors 10 to 14, and only the first
	/// suffix digit changes.
	/// </summary>
	public static string STAGE_UNLOCK_TEXT_20
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_20");
		}
	}

	public static string STAGE_UNLOCK_TEXT_21
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_21");
		}
	}

	public static string STAGE_UNLOCK_TEXT_22
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_22");
		}
	}

	public static string STAGE_UNLOCK_TEXT_23
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_23");
		}
	}

	public static string STAGE_UNLOCK_TEXT_24
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_24");
		}
	}

	/// <summary>
	/// This is the third ten, 30 to 34. It has the same five-entry shape as the tens before it.
	/// </summary>
	public static string STAGE_UNLOCK_TEXT_30
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_30");
		}
	}

	public static string STAGE_UNLOCK_TEXT_31
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_31");
		}
	}

	public static string STAGE_UNLOCK_TEXT_32
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_32");
		}
	}

	public static string STAGE_UNLOCK_TEXT_33
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_33");
		}
	}

	public static string STAGE_UNLOCK_TEXT_34
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_34");
		}
	}

	/// <summary>
	/// This is the fourth and highest ten, 40 to 44. No STAGE_UNLOCK_TEXT getter exists beyond _44.
	/// </summary>
	public static string STAGE_UNLOCK_TEXT_40
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_40");
		}
	}

	public static string STAGE_UNLOCK_TEXT_41
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_41");
		}
	}

	public static string STAGE_UNLOCK_TEXT_42
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_42");
		}
	}

	public static string STAGE_UNLOCK_TEXT_43
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_43");
		}
	}

	public static string STAGE_UNLOCK_TEXT_44
	{
		get
		{
			return SHString.To("STAGE_UNLOCK_TEXT_44");
		}
	}

	/// <summary>
	/// Three parallel sets follow, all indexed 0 to 7: UNLOCK_STAGE, UNLOCK_TEXT and OPEN_MESSAGE.
	/// Each set has eight getters, so every index from 0 to 7 has a counterpart in all three and
	/// none goes past 7.
	/// </summary>
	public static string BUILD_AREA_UNLOCK_STAGE_0
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_0");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_1
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_1");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_2
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_2");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_3
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_3");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_4
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_4");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_5
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_5");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_6
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_6");
		}
	}

	public static string BUILD_AREA_UNLOCK_STAGE_7
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_STAGE_7");
		}
	}

	/// <summary>
	/// This is the second of the three build-area sets. BUILD_AREA_UNLOCK_TEXT_3, for instance,
	/// shares its index with BUILD_AREA_UNLOCK_STAGE_3 and BUILD_AREA_OPEN_MESSAGE_3.
	/// </summary>
	public static string BUILD_AREA_UNLOCK_TEXT_0
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_0");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_1
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_1");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_2
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_2");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_3
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_3");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_4
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_4");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_5
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_5");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_6
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_6");
		}
	}

	public static string BUILD_AREA_UNLOCK_TEXT_7
	{
		get
		{
			return SHString.To("BUILD_AREA_UNLOCK_TEXT_7");
		}
	}

	/// <summary>
	/// This is the third build-area set, which again ends at index 7.
	/// </summary>
	public static string BUILD_AREA_OPEN_MESSAGE_0
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_0");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_1
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_1");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_2
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_2");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_3
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_3");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_4
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_4");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_5
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_5");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_6
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_6");
		}
	}

	public static string BUILD_AREA_OPEN_MESSAGE_7
	{
		get
		{
			return SHString.To("BUILD_AREA_OPEN_MESSAGE_7");
		}
	}

	/// <summary>
	/// This is a single button label, and it has no numbered siblings.
	/// </summary>
	public static string SYS_UI_BTN_SHOW_ADS
	{
		get
		{
			return SHString.To("SYS_UI_BTN_SHOW_ADS");
		}
	}

	/// <summary>
	/// The POPUP_AD_REWARD getters are indexed 0 to 9. The ICON_S and ICON_M sets below use the
	/// same range, so an index k from 0 to 9 has an entry in all three sets.
	/// </summary>
	public static string POPUP_AD_REWARD_0
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_0");
		}
	}

	public static string POPUP_AD_REWARD_1
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_1");
		}
	}

	public static string POPUP_AD_REWARD_2
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_2");
		}
	}

	public static string POPUP_AD_REWARD_3
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_3");
		}
	}

	public static string POPUP_AD_REWARD_4
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_4");
		}
	}

	public static string POPUP_AD_REWARD_5
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_5");
		}
	}

	public static string POPUP_AD_REWARD_6
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_6");
		}
	}

	public static string POPUP_AD_REWARD_7
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_7");
		}
	}

	public static string POPUP_AD_REWARD_8
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_8");
		}
	}

	public static string POPUP_AD_REWARD_9
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_9");
		}
	}

	/// <summary>
	/// The small-icon set has ten getters, 0 to 9, whose indexes line up with POPUP_AD_REWARD.
	/// </summary>
	public static string POPUP_AD_REWARD_ICON_S_0
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_0");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_1
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_1");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_2
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_2");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_3
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_3");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_4
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_4");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_5
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_5");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_6
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_6");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_7
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_7");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_8
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_8");
		}
	}

	public static string POPUP_AD_REWARD_ICON_S_9
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_S_9");
		}
	}

	/// <summary>
	/// The medium-icon set has ten getters, 0 to 9, and completes the three parallel reward sets.
	/// </summary>
	public static string POPUP_AD_REWARD_ICON_M_0
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_0");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_1
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_1");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_2
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_2");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_3
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_3");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_4
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_4");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_5
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_5");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_6
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_6");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_7
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_7");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_8
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_8");
		}
	}

	public static string POPUP_AD_REWARD_ICON_M_9
	{
		get
		{
			return SHString.To("POPUP_AD_REWARD_ICON_M_9");
		}
	}

	/// <summary>
	/// Sign-in and log-out labels come in pairs for two services, four getters in all. Each getter
	/// passes its own literal, so the pairs share no code.
	/// </summary>
	public static string SYS_UI_SIGN_IN_FACEBOOK
	{
		get
		{
			return SHString.To("SYS_UI_SIGN_IN_FACEBOOK");
		}
	}

	public static string SYS_UI_LOG_OUT_FACEBOOK
	{
		get
		{
			return SHString.To("SYS_UI_LOG_OUT_FACEBOOK");
		}
	}

	public static string SYS_UI_SIGN_IN_GOOGLE
	{
		get
		{
			return SHString.To("SYS_UI_SIGN_IN_GOOGLE");
		}
	}

	public static string SYS_UI_LOG_OUT_GOOGLE
	{
		get
		{
			return SHString.To("SYS_UI_LOG_OUT_GOOGLE");
		}
	}

	/// <summary>
	/// This is a general failure text. The getter below is a separate variant with its own key, not
	/// a formatted form of this one.
	/// </summary>
	public static string POPUP_AD_FAIL
	{
		get
		{
			return SHString.To("POPUP_AD_FAIL");
		}
	}

	public static string POPUP_AD_FAIL_REVIVAL
	{
		get
		{
			return SHString.To("POPUP_AD_FAIL_REVIVAL");
		}
	}

	/// <summary>
	/// The URL prefix changes nothing about how this getter works. It goes through the same
	/// SHString.To call as the text labels, and its result is returned as-is with no parsing or
	/// checking here.
	/// </summary>
	public static string SYS_URL_MORE_GAME
	{
		get
		{
			return SHString.To("SYS_URL_MORE_GAME");
		}
	}

	public static string SYS_UI_RANK
	{
		get
		{
			return SHString.To("SYS_UI_RANK");
		}
	}

	/// <summary>
	/// This single notice precedes the save and load group.
	/// </summary>
	public static string POPUP_NEED_GOOGLEPLAY_LOGIN
	{
		get
		{
			return SHString.To("POPUP_NEED_GOOGLEPLAY_LOGIN");
		}
	}

	/// <summary>
	/// The load and save texts each have a base, a SUCCESS and a FAIL getter.
	/// POPUP_LOAD_DATA_FAIL_DELAY is a fourth load variant that appears further down, after
	/// SYS_UI_CASH_CLEAR_ADS.
	/// </summary>
	public static string POPUP_LOAD_DATA
	{
		get
		{
			return SHString.To("POPUP_LOAD_DATA");
		}
	}

	public static string POPUP_LOAD_DATA_SUCCESS
	{
		get
		{
			return SHString.To("POPUP_LOAD_DATA_SUCCESS");
		}
	}

	public static string POPUP_LOAD_DATA_FAIL
	{
		get
		{
			return SHString.To("POPUP_LOAD_DATA_FAIL");
		}
	}

	/// <summary>
	/// The save texts mirror the three load texts above, with the same base, SUCCESS and FAIL
	/// pattern.
	/// </summary>
	public static string POPUP_SAVE_DATA
	{
		get
		{
			return SHString.To("POPUP_SAVE_DATA");
		}
	}

	public static string POPUP_SAVE_DATA_SUCCESS
	{
		get
		{
			return SHString.To("POPUP_SAVE_DATA_SUCCESS");
		}
	}

	public static string POPUP_SAVE_DATA_FAIL
	{
		get
		{
			return SHString.To("POPUP_SAVE_DATA_FAIL");
		}
	}

	public static string SYS_UI_CASH_CLEAR_ADS
	{
		get
		{
			return SHString.To("SYS_UI_CASH_CLEAR_ADS");
		}
	}

	/// <summary>
	/// This load variant stands apart from the other load texts, but its getter works the same way
	/// and passes its own name.
	/// </summary>
	public static string POPUP_LOAD_DATA_FAIL_DELAY
	{
		get
		{
			return SHString.To("POPUP_LOAD_DATA_FAIL_DELAY");
		}
	}

	/// <summary>
	/// The KINGDOM_BONUS_STAGE suffixes follow the STAGE_UNLOCK_TEXT tens, but the second digit
	/// stops at 3. That gives sixteen getters, and none exists for endings such as _14 or _44.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_10
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_10");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_11
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_11");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_12
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_12");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_13
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_13");
		}
	}

	/// <summary>
	/// This is the second ten, 20 to 23. It has four entries, matching the ten before it.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_20
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_20");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_21
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_21");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_22
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_22");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_23
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_23");
		}
	}

	/// <summary>
	/// This is the third ten, 30 to 33.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_30
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_30");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_31
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_31");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_32
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_32");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_33
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_33");
		}
	}

	/// <summary>
	/// This is the fourth ten, 40 to 43, and the last of the bonus-stage getters.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_40
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_40");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_41
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_41");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_42
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_42");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_STAGE_43
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_43");
		}
	}

	/// <summary>
	/// There are seven SYS_ITEM getters, numbered 201 to 205 and then 401 and 501 only. No getter
	/// exists for numbers such as 206 or 301.
	/// </summary>
	public static string SYS_ITEM_201
	{
		get
		{
			return SHString.To("SYS_ITEM_201");
		}
	}

	public static string SYS_ITEM_202
	{
		get
		{
			return SHString.To("SYS_ITEM_202");
		}
	}

	public static string SYS_ITEM_203
	{
		get
		{
			return SHString.To("SYS_ITEM_203");
		}
	}

	public static string SYS_ITEM_204
	{
		get
		{
			return SHString.To("SYS_ITEM_204");
		}
	}

	public static string SYS_ITEM_205
	{
		get
		{
			return SHString.To("SYS_ITEM_205");
		}
	}

	/// <summary>
	/// The numbering jumps from 205 to 401 here, and from 401 to 501 in the next getter.
	/// </summary>
	public static string SYS_ITEM_401
	{
		get
		{
			return SHString.To("SYS_ITEM_401");
		}
	}

	public static string SYS_ITEM_501
	{
		get
		{
			return SHString.To("SYS_ITEM_501");
		}
	}

	/// <summary>
	/// The SYS_UI_LANGUAGE getters are indexed 0 to 13, fourteen in all. There is no getter for
	/// index 14 or above.
	/// </summary>
	public static string SYS_UI_LANGUAGE_0
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_0");
		}
	}

	public static string SYS_UI_LANGUAGE_1
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_1");
		}
	}

	public static string SYS_UI_LANGUAGE_2
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_2");
		}
	}

	public static string SYS_UI_LANGUAGE_3
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_3");
		}
	}

	public static string SYS_UI_LANGUAGE_4
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_4");
		}
	}

	public static string SYS_UI_LANGUAGE_5
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_5");
		}
	}

	public static string SYS_UI_LANGUAGE_6
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_6");
		}
	}

	public static string SYS_UI_LANGUAGE_7
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_7");
		}
	}

	public static string SYS_UI_LANGUAGE_8
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_8");
		}
	}

	public static string SYS_UI_LANGUAGE_9
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_9");
		}
	}

	public static string SYS_UI_LANGUAGE_10
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_10");
		}
	}

	public static string SYS_UI_LANGUAGE_11
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_11");
		}
	}

	public static string SYS_UI_LANGUAGE_12
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_12");
		}
	}

	public static string SYS_UI_LANGUAGE_13
	{
		get
		{
			return SHString.To("SYS_UI_LANGUAGE_13");
		}
	}

	/// <summary>
	/// These reuse the same seven numbers as the SYS_ITEM getters, 201 to 205, 401 and 501, so each
	/// SYS_ITEM number has a bonus-item counterpart with the same suffix.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_ITEM_201
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_201");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_ITEM_202
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_202");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_ITEM_203
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_203");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_ITEM_204
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_204");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_ITEM_205
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_205");
		}
	}

	/// <summary>
	/// This is the counterpart of SYS_ITEM_401, and the only bonus-item getter in the 400 range.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_ITEM_401
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_401");
		}
	}

	public static string SYS_UI_KINGDOM_BONUS_ITEM_501
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_ITEM_501");
		}
	}

	/// <summary>
	/// This is a single info text, with no index and no numbered siblings.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_INFO
	{
		get
		{
			return SHString.To("SYS_UI_KINGDOM_BONUS_INFO");
		}
	}

	/// <summary>
	/// This is a standalone caution text. Like every getter from here on, it passes its own name.
	/// </summary>
	public static string POPUP_PACKAGE_CAUTION
	{
		get
		{
			return SHString.To("POPUP_PACKAGE_CAUTION");
		}
	}

	/// <summary>
	/// This popup text has no sibling variants.
	/// </summary>
	public static string POPUP_LANGUAGE_CHANGE
	{
		get
		{
			return SHString.To("POPUP_LANGUAGE_CHANGE");
		}
	}

	/// <summary>
	/// This getter passes its own name and follows the same pattern as the labels around it.
	/// </summary>
	public static string SYS_UI_REVIEW
	{
		get
		{
			return SHString.To("SYS_UI_REVIEW");
		}
	}

	/// <summary>
	/// The SYS_UI_GAME_OPTION getters are indexed 0 to 7, eight in all, with no gaps in the run.
	/// </summary>
	public static string SYS_UI_GAME_OPTION_0
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_0");
		}
	}

	public static string SYS_UI_GAME_OPTION_1
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_1");
		}
	}

	public static string SYS_UI_GAME_OPTION_2
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_2");
		}
	}

	public static string SYS_UI_GAME_OPTION_3
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_3");
		}
	}

	public static string SYS_UI_GAME_OPTION_4
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_4");
		}
	}

	public static string SYS_UI_GAME_OPTION_5
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_5");
		}
	}

	public static string SYS_UI_GAME_OPTION_6
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_6");
		}
	}

	/// <summary>
	/// Index 7 is the highest game option that has a getter.
	/// </summary>
	public static string SYS_UI_GAME_OPTION_7
	{
		get
		{
			return SHString.To("SYS_UI_GAME_OPTION_7");
		}
	}

	/// <summary>
	/// This is a single button label, read through the same uncached SHString.To call as the rest.
	/// </summary>
	public static string SYS_UI_BTN_READY_SOON
	{
		get
		{
			return SHString.To("SYS_UI_BTN_READY_SOON");
		}
	}

	/// <summary>
	/// The INFO getters come as three standalone texts, BUILDING, BUILD_COMPLETE and
	/// PRODUCT_COMPLETE, with no index shared between them.
	/// </summary>
	public static string SYS_UI_INFO_BUILDING
	{
		get
		{
			return SHString.To("SYS_UI_INFO_BUILDING");
		}
	}

	public static string SYS_UI_INFO_BUILD_COMPLETE
	{
		get
		{
			return SHString.To("SYS_UI_INFO_BUILD_COMPLETE");
		}
	}

	public static string SYS_UI_INFO_PRODUCT_COMPLETE
	{
		get
		{
			return SHString.To("SYS_UI_INFO_PRODUCT_COMPLETE");
		}
	}

	/// <summary>
	/// The literal spells DISTROY exactly as the property name does. Changing the spelling in only
	/// one of the two leaves the property name and its argument out of step.
	/// </summary>
	public static string SYS_UI_POPUP_DISTROY_NOTICE
	{
		get
		{
			return SHString.To("SYS_UI_POPUP_DISTROY_NOTICE");
		}
	}

	/// <summary>
	/// This notice is independent of the DISTROY notice above; each getter has its own literal.
	/// </summary>
	public static string SYS_UI_POPUP_CONSTRUCT_NOTICE
	{
		get
		{
			return SHString.To("SYS_UI_POPUP_CONSTRUCT_NOTICE");
		}
	}

	/// <summary>
	/// The MAT_FAIL texts form a pair, one for construct and one for upgrade. Each passes its own
	/// name.
	/// </summary>
	public static string SYS_UI_POPUP_CONSTRUCT_MAT_FAIL
	{
		get
		{
			return SHString.To("SYS_UI_POPUP_CONSTRUCT_MAT_FAIL");
		}
	}

	/// <summary>
	/// This is the last getter in the class portion, built the same way as every getter before it.
	/// </summary>
	public static string SYS_UI_POPUP_UPGRADE_MAT_FAIL
	{
		get
		{
			return SHString.To("SYS_UI_POPUP_UPGRADE_MAT_FAIL");
		}
	}
}
