public partial class STR
{
	/// <summary>
	/// Each getter calls SHString.To again on every read and keeps no value in this class, so
	/// reading the same property twice makes two calls; any caching or lookup behaviour belongs to
	/// SHString.To. The argument is a verbatim literal. In every entry whose middle number is 1 to
	/// 9, that literal spells out the property's own name, so a new entry that follows the pattern
	/// should pass its own name exactly.
	/// </summary>
	public static string ITEM_NAME_1_3_4 { get { return SHString.To(@"ITEM_NAME_1_3_4"); } }
	public static string ITEM_NAME_1_4_4 { get { return SHString.To(@"ITEM_NAME_1_4_4"); } }
	public static string ITEM_NAME_1_5_4 { get { return SHString.To(@"ITEM_NAME_1_5_4"); } }
	public static string ITEM_NAME_1_6_4 { get { return SHString.To(@"ITEM_NAME_1_6_4"); } }
	public static string ITEM_NAME_1_7_4 { get { return SHString.To(@"ITEM_NAME_1_7_4"); } }
	public static string ITEM_NAME_1_8_4 { get { return SHString.To(@"ITEM_NAME_1_8_4"); } }
	public static string ITEM_NAME_1_9_4 { get { return SHString.To(@"ITEM_NAME_1_9_4"); } }
	/// <summary>
	/// Entries whose middle number is 10 do not follow the name-as-argument pattern: this one and
	/// each middle-10 entry in the later groups pass an empty literal instead of their own name.
	/// </summary>
	public static string ITEM_NAME_1_10_4 { get { return SHString.To(@""); } }

	/// <summary>
	/// From here the properties come in groups of ten that share their first and last numbers.
	/// Within a group the middle number counts from 1 to 10. The last number steps from 1 to 4
	/// across consecutive groups, and the first number goes up by one after each run of four
	/// groups.
	/// </summary>
	public static string ITEM_NAME_2_1_1 { get { return SHString.To(@"ITEM_NAME_2_1_1"); } }
	public static string ITEM_NAME_2_2_1 { get { return SHString.To(@"ITEM_NAME_2_2_1"); } }
	public static string ITEM_NAME_2_3_1 { get { return SHString.To(@"ITEM_NAME_2_3_1"); } }
	public static string ITEM_NAME_2_4_1 { get { return SHString.To(@"ITEM_NAME_2_4_1"); } }
	public static string ITEM_NAME_2_5_1 { get { return SHString.To(@"ITEM_NAME_2_5_1"); } }
	public static string ITEM_NAME_2_6_1 { get { return SHString.To(@"ITEM_NAME_2_6_1"); } }
	public static string ITEM_NAME_2_7_1 { get { return SHString.To(@"ITEM_NAME_2_7_1"); } }
	public static string ITEM_NAME_2_8_1 { get { return SHString.To(@"ITEM_NAME_2_8_1"); } }
	public static string ITEM_NAME_2_9_1 { get { return SHString.To(@"ITEM_NAME_2_9_1"); } }
	public static string ITEM_NAME_2_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_2_1_2 { get { return SHString.To(@"ITEM_NAME_2_1_2"); } }
	public static string ITEM_NAME_2_2_2 { get { return SHString.To(@"ITEM_NAME_2_2_2"); } }
	public static string ITEM_NAME_2_3_2 { get { return SHString.To(@"ITEM_NAME_2_3_2"); } }
	public static string ITEM_NAME_2_4_2 { get { return SHString.To(@"ITEM_NAME_2_4_2"); } }
	public static string ITEM_NAME_2_5_2 { get { return SHString.To(@"ITEM_NAME_2_5_2"); } }
	public static string ITEM_NAME_2_6_2 { get { return SHString.To(@"ITEM_NAME_2_6_2"); } }
	public static string ITEM_NAME_2_7_2 { get { return SHString.To(@"ITEM_NAME_2_7_2"); } }
	public static string ITEM_NAME_2_8_2 { get { return SHString.To(@"ITEM_NAME_2_8_2"); } }
	public static string ITEM_NAME_2_9_2 { get { return SHString.To(@"ITEM_NAME_2_9_2"); } }
	public static string ITEM_NAME_2_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_2_1_3 { get { return SHString.To(@"ITEM_NAME_2_1_3"); } }
	public static string ITEM_NAME_2_2_3 { get { return SHString.To(@"ITEM_NAME_2_2_3"); } }
	public static string ITEM_NAME_2_3_3 { get { return SHString.To(@"ITEM_NAME_2_3_3"); } }
	public static string ITEM_NAME_2_4_3 { get { return SHString.To(@"ITEM_NAME_2_4_3"); } }
	public static string ITEM_NAME_2_5_3 { get { return SHString.To(@"ITEM_NAME_2_5_3"); } }
	public static string ITEM_NAME_2_6_3 { get { return SHString.To(@"ITEM_NAME_2_6_3"); } }
	public static string ITEM_NAME_2_7_3 { get { return SHString.To(@"ITEM_NAME_2_7_3"); } }
	public static string ITEM_NAME_2_8_3 { get { return SHString.To(@"ITEM_NAME_2_8_3"); } }
	public static string ITEM_NAME_2_9_3 { get { return SHString.To(@"ITEM_NAME_2_9_3"); } }
	public static string ITEM_NAME_2_10_3 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_2_1_4 { get { return SHString.To(@"ITEM_NAME_2_1_4"); } }
	public static string ITEM_NAME_2_2_4 { get { return SHString.To(@"ITEM_NAME_2_2_4"); } }
	public static string ITEM_NAME_2_3_4 { get { return SHString.To(@"ITEM_NAME_2_3_4"); } }
	public static string ITEM_NAME_2_4_4 { get { return SHString.To(@"ITEM_NAME_2_4_4"); } }
	public static string ITEM_NAME_2_5_4 { get { return SHString.To(@"ITEM_NAME_2_5_4"); } }
	public static string ITEM_NAME_2_6_4 { get { return SHString.To(@"ITEM_NAME_2_6_4"); } }
	public static string ITEM_NAME_2_7_4 { get { return SHString.To(@"ITEM_NAME_2_7_4"); } }
	public static string ITEM_NAME_2_8_4 { get { return SHString.To(@"ITEM_NAME_2_8_4"); } }
	public static string ITEM_NAME_2_9_4 { get { return SHString.To(@"ITEM_NAME_2_9_4"); } }
	public static string ITEM_NAME_2_10_4 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_3_1_1 { get { return SHString.To(@"ITEM_NAME_3_1_1"); } }
	public static string ITEM_NAME_3_2_1 { get { return SHString.To(@"ITEM_NAME_3_2_1"); } }
	public static string ITEM_NAME_3_3_1 { get { return SHString.To(@"ITEM_NAME_3_3_1"); } }
	public static string ITEM_NAME_3_4_1 { get { return SHString.To(@"ITEM_NAME_3_4_1"); } }
	public static string ITEM_NAME_3_5_1 { get { return SHString.To(@"ITEM_NAME_3_5_1"); } }
	public static string ITEM_NAME_3_6_1 { get { return SHString.To(@"ITEM_NAME_3_6_1"); } }
	public static string ITEM_NAME_3_7_1 { get { return SHString.To(@"ITEM_NAME_3_7_1"); } }
	public static string ITEM_NAME_3_8_1 { get { return SHString.To(@"ITEM_NAME_3_8_1"); } }
	public static string ITEM_NAME_3_9_1 { get { return SHString.To(@"ITEM_NAME_3_9_1"); } }
	public static string ITEM_NAME_3_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_3_1_2 { get { return SHString.To(@"ITEM_NAME_3_1_2"); } }
	public static string ITEM_NAME_3_2_2 { get { return SHString.To(@"ITEM_NAME_3_2_2"); } }
	public static string ITEM_NAME_3_3_2 { get { return SHString.To(@"ITEM_NAME_3_3_2"); } }
	public static string ITEM_NAME_3_4_2 { get { return SHString.To(@"ITEM_NAME_3_4_2"); } }
	public static string ITEM_NAME_3_5_2 { get { return SHString.To(@"ITEM_NAME_3_5_2"); } }
	public static string ITEM_NAME_3_6_2 { get { return SHString.To(@"ITEM_NAME_3_6_2"); } }
	public static string ITEM_NAME_3_7_2 { get { return SHString.To(@"ITEM_NAME_3_7_2"); } }
	public static string ITEM_NAME_3_8_2 { get { return SHString.To(@"ITEM_NAME_3_8_2"); } }
	public static string ITEM_NAME_3_9_2 { get { return SHString.To(@"ITEM_NAME_3_9_2"); } }
	public static string ITEM_NAME_3_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_3_1_3 { get { return SHString.To(@"ITEM_NAME_3_1_3"); } }
	public static string ITEM_NAME_3_2_3 { get { return SHString.To(@"ITEM_NAME_3_2_3"); } }
	public static string ITEM_NAME_3_3_3 { get { return SHString.To(@"ITEM_NAME_3_3_3"); } }
	public static string ITEM_NAME_3_4_3 { get { return SHString.To(@"ITEM_NAME_3_4_3"); } }
	public static string ITEM_NAME_3_5_3 { get { return SHString.To(@"ITEM_NAME_3_5_3"); } }
	public static string ITEM_NAME_3_6_3 { get { return SHString.To(@"ITEM_NAME_3_6_3"); } }
	public static string ITEM_NAME_3_7_3 { get { return SHString.To(@"ITEM_NAME_3_7_3"); } }
	public static string ITEM_NAME_3_8_3 { get { return SHString.To(@"ITEM_NAME_3_8_3"); } }
	public static string ITEM_NAME_3_9_3 { get { return SHString.To(@"ITEM_NAME_3_9_3"); } }
	public static string ITEM_NAME_3_10_3 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_3_1_4 { get { return SHString.To(@"ITEM_NAME_3_1_4"); } }
	public static string ITEM_NAME_3_2_4 { get { return SHString.To(@"ITEM_NAME_3_2_4"); } }
	public static string ITEM_NAME_3_3_4 { get { return SHString.To(@"ITEM_NAME_3_3_4"); } }
	public static string ITEM_NAME_3_4_4 { get { return SHString.To(@"ITEM_NAME_3_4_4"); } }
	public static string ITEM_NAME_3_5_4 { get { return SHString.To(@"ITEM_NAME_3_5_4"); } }
	public static string ITEM_NAME_3_6_4 { get { return SHString.To(@"ITEM_NAME_3_6_4"); } }
	public static string ITEM_NAME_3_7_4 { get { return SHString.To(@"ITEM_NAME_3_7_4"); } }
	public static string ITEM_NAME_3_8_4 { get { return SHString.To(@"ITEM_NAME_3_8_4"); } }
	public static string ITEM_NAME_3_9_4 { get { return SHString.To(@"ITEM_NAME_3_9_4"); } }
	public static string ITEM_NAME_3_10_4 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_4_1_1 { get { return SHString.To(@"ITEM_NAME_4_1_1"); } }
	public static string ITEM_NAME_4_2_1 { get { return SHString.To(@"ITEM_NAME_4_2_1"); } }
	public static string ITEM_NAME_4_3_1 { get { return SHString.To(@"ITEM_NAME_4_3_1"); } }
	public static string ITEM_NAME_4_4_1 { get { return SHString.To(@"ITEM_NAME_4_4_1"); } }
	public static string ITEM_NAME_4_5_1 { get { return SHString.To(@"ITEM_NAME_4_5_1"); } }
	public static string ITEM_NAME_4_6_1 { get { return SHString.To(@"ITEM_NAME_4_6_1"); } }
	public static string ITEM_NAME_4_7_1 { get { return SHString.To(@"ITEM_NAME_4_7_1"); } }
	public static string ITEM_NAME_4_8_1 { get { return SHString.To(@"ITEM_NAME_4_8_1"); } }
	public static string ITEM_NAME_4_9_1 { get { return SHString.To(@"ITEM_NAME_4_9_1"); } }
	public static string ITEM_NAME_4_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_4_1_2 { get { return SHString.To(@"ITEM_NAME_4_1_2"); } }
	public static string ITEM_NAME_4_2_2 { get { return SHString.To(@"ITEM_NAME_4_2_2"); } }
	public static string ITEM_NAME_4_3_2 { get { return SHString.To(@"ITEM_NAME_4_3_2"); } }
	public static string ITEM_NAME_4_4_2 { get { return SHString.To(@"ITEM_NAME_4_4_2"); } }
	public static string ITEM_NAME_4_5_2 { get { return SHString.To(@"ITEM_NAME_4_5_2"); } }
	public static string ITEM_NAME_4_6_2 { get { return SHString.To(@"ITEM_NAME_4_6_2"); } }
	public static string ITEM_NAME_4_7_2 { get { return SHString.To(@"ITEM_NAME_4_7_2"); } }
	public static string ITEM_NAME_4_8_2 { get { return SHString.To(@"ITEM_NAME_4_8_2"); } }
	public static string ITEM_NAME_4_9_2 { get { return SHString.To(@"ITEM_NAME_4_9_2"); } }
	public static string ITEM_NAME_4_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_4_1_3 { get { return SHString.To(@"ITEM_NAME_4_1_3"); } }
	public static string ITEM_NAME_4_2_3 { get { return SHString.To(@"ITEM_NAME_4_2_3"); } }
	public static string ITEM_NAME_4_3_3 { get { return SHString.To(@"ITEM_NAME_4_3_3"); } }
	public static string ITEM_NAME_4_4_3 { get { return SHString.To(@"ITEM_NAME_4_4_3"); } }
	public static string ITEM_NAME_4_5_3 { get { return SHString.To(@"ITEM_NAME_4_5_3"); } }
	public static string ITEM_NAME_4_6_3 { get { return SHString.To(@"ITEM_NAME_4_6_3"); } }
	public static string ITEM_NAME_4_7_3 { get { return SHString.To(@"ITEM_NAME_4_7_3"); } }
	public static string ITEM_NAME_4_8_3 { get { return SHString.To(@"ITEM_NAME_4_8_3"); } }
	public static string ITEM_NAME_4_9_3 { get { return SHString.To(@"ITEM_NAME_4_9_3"); } }
	public static string ITEM_NAME_4_10_3 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_4_1_4 { get { return SHString.To(@"ITEM_NAME_4_1_4"); } }
	public static string ITEM_NAME_4_2_4 { get { return SHString.To(@"ITEM_NAME_4_2_4"); } }
	public static string ITEM_NAME_4_3_4 { get { return SHString.To(@"ITEM_NAME_4_3_4"); } }
	public static string ITEM_NAME_4_4_4 { get { return SHString.To(@"ITEM_NAME_4_4_4"); } }
	public static string ITEM_NAME_4_5_4 { get { return SHString.To(@"ITEM_NAME_4_5_4"); } }
	public static string ITEM_NAME_4_6_4 { get { return SHString.To(@"ITEM_NAME_4_6_4"); } }
	public static string ITEM_NAME_4_7_4 { get { return SHString.To(@"ITEM_NAME_4_7_4"); } }
	public static string ITEM_NAME_4_8_4 { get { return SHString.To(@"ITEM_NAME_4_8_4"); } }
	public static string ITEM_NAME_4_9_4 { get { return SHString.To(@"ITEM_NAME_4_9_4"); } }
	public static string ITEM_NAME_4_10_4 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_5_1_1 { get { return SHString.To(@"ITEM_NAME_5_1_1"); } }
	public static string ITEM_NAME_5_2_1 { get { return SHString.To(@"ITEM_NAME_5_2_1"); } }
	public static string ITEM_NAME_5_3_1 { get { return SHString.To(@"ITEM_NAME_5_3_1"); } }
	public static string ITEM_NAME_5_4_1 { get { return SHString.To(@"ITEM_NAME_5_4_1"); } }
	public static string ITEM_NAME_5_5_1 { get { return SHString.To(@"ITEM_NAME_5_5_1"); } }
	public static string ITEM_NAME_5_6_1 { get { return SHString.To(@"ITEM_NAME_5_6_1"); } }
	public static string ITEM_NAME_5_7_1 { get { return SHString.To(@"ITEM_NAME_5_7_1"); } }
	public static string ITEM_NAME_5_8_1 { get { return SHString.To(@"ITEM_NAME_5_8_1"); } }
	public static string ITEM_NAME_5_9_1 { get { return SHString.To(@"ITEM_NAME_5_9_1"); } }
	public static string ITEM_NAME_5_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_5_1_2 { get { return SHString.To(@"ITEM_NAME_5_1_2"); } }
	public static string ITEM_NAME_5_2_2 { get { return SHString.To(@"ITEM_NAME_5_2_2"); } }
	public static string ITEM_NAME_5_3_2 { get { return SHString.To(@"ITEM_NAME_5_3_2"); } }
	public static string ITEM_NAME_5_4_2 { get { return SHString.To(@"ITEM_NAME_5_4_2"); } }
	public static string ITEM_NAME_5_5_2 { get { return SHString.To(@"ITEM_NAME_5_5_2"); } }
	public static string ITEM_NAME_5_6_2 { get { return SHString.To(@"ITEM_NAME_5_6_2"); } }
	public static string ITEM_NAME_5_7_2 { get { return SHString.To(@"ITEM_NAME_5_7_2"); } }
	public static string ITEM_NAME_5_8_2 { get { return SHString.To(@"ITEM_NAME_5_8_2"); } }
	public static string ITEM_NAME_5_9_2 { get { return SHString.To(@"ITEM_NAME_5_9_2"); } }
	public static string ITEM_NAME_5_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_5_1_3 { get { return SHString.To(@"ITEM_NAME_5_1_3"); } }
	public static string ITEM_NAME_5_2_3 { get { return SHString.To(@"ITEM_NAME_5_2_3"); } }
	public static string ITEM_NAME_5_3_3 { get { return SHString.To(@"ITEM_NAME_5_3_3"); } }
	public static string ITEM_NAME_5_4_3 { get { return SHString.To(@"ITEM_NAME_5_4_3"); } }
	public static string ITEM_NAME_5_5_3 { get { return SHString.To(@"ITEM_NAME_5_5_3"); } }
	public static string ITEM_NAME_5_6_3 { get { return SHString.To(@"ITEM_NAME_5_6_3"); } }
	public static string ITEM_NAME_5_7_3 { get { return SHString.To(@"ITEM_NAME_5_7_3"); } }
	public static string ITEM_NAME_5_8_3 { get { return SHString.To(@"ITEM_NAME_5_8_3"); } }
	public static string ITEM_NAME_5_9_3 { get { return SHString.To(@"ITEM_NAME_5_9_3"); } }
	public static string ITEM_NAME_5_10_3 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_5_1_4 { get { return SHString.To(@"ITEM_NAME_5_1_4"); } }
	public static string ITEM_NAME_5_2_4 { get { return SHString.To(@"ITEM_NAME_5_2_4"); } }
	public static string ITEM_NAME_5_3_4 { get { return SHString.To(@"ITEM_NAME_5_3_4"); } }
	public static string ITEM_NAME_5_4_4 { get { return SHString.To(@"ITEM_NAME_5_4_4"); } }
	public static string ITEM_NAME_5_5_4 { get { return SHString.To(@"ITEM_NAME_5_5_4"); } }
	public static string ITEM_NAME_5_6_4 { get { return SHString.To(@"ITEM_NAME_5_6_4"); } }
	public static string ITEM_NAME_5_7_4 { get { return SHString.To(@"ITEM_NAME_5_7_4"); } }
	public static string ITEM_NAME_5_8_4 { get { return SHString.To(@"ITEM_NAME_5_8_4"); } }
	public static string ITEM_NAME_5_9_4 { get { return SHString.To(@"ITEM_NAME_5_9_4"); } }
	public static string ITEM_NAME_5_10_4 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_6_1_1 { get { return SHString.To(@"ITEM_NAME_6_1_1"); } }
	public static string ITEM_NAME_6_2_1 { get { return SHString.To(@"ITEM_NAME_6_2_1"); } }
	public static string ITEM_NAME_6_3_1 { get { return SHString.To(@"ITEM_NAME_6_3_1"); } }
	public static string ITEM_NAME_6_4_1 { get { return SHString.To(@"ITEM_NAME_6_4_1"); } }
	public static string ITEM_NAME_6_5_1 { get { return SHString.To(@"ITEM_NAME_6_5_1"); } }
	public static string ITEM_NAME_6_6_1 { get { return SHString.To(@"ITEM_NAME_6_6_1"); } }
	public static string ITEM_NAME_6_7_1 { get { return SHString.To(@"ITEM_NAME_6_7_1"); } }
	public static string ITEM_NAME_6_8_1 { get { return SHString.To(@"ITEM_NAME_6_8_1"); } }
	public static string ITEM_NAME_6_9_1 { get { return SHString.To(@"ITEM_NAME_6_9_1"); } }
	public static string ITEM_NAME_6_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_6_1_2 { get { return SHString.To(@"ITEM_NAME_6_1_2"); } }
	public static string ITEM_NAME_6_2_2 { get { return SHString.To(@"ITEM_NAME_6_2_2"); } }
	public static string ITEM_NAME_6_3_2 { get { return SHString.To(@"ITEM_NAME_6_3_2"); } }
	public static string ITEM_NAME_6_4_2 { get { return SHString.To(@"ITEM_NAME_6_4_2"); } }
	public static string ITEM_NAME_6_5_2 { get { return SHString.To(@"ITEM_NAME_6_5_2"); } }
	public static string ITEM_NAME_6_6_2 { get { return SHString.To(@"ITEM_NAME_6_6_2"); } }
	public static string ITEM_NAME_6_7_2 { get { return SHString.To(@"ITEM_NAME_6_7_2"); } }
	public static string ITEM_NAME_6_8_2 { get { return SHString.To(@"ITEM_NAME_6_8_2"); } }
	public static string ITEM_NAME_6_9_2 { get { return SHString.To(@"ITEM_NAME_6_9_2"); } }
	public static string ITEM_NAME_6_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_6_1_3 { get { return SHString.To(@"ITEM_NAME_6_1_3"); } }
	public static string ITEM_NAME_6_2_3 { get { return SHString.To(@"ITEM_NAME_6_2_3"); } }
	public static string ITEM_NAME_6_3_3 { get { return SHString.To(@"ITEM_NAME_6_3_3"); } }
	public static string ITEM_NAME_6_4_3 { get { return SHString.To(@"ITEM_NAME_6_4_3"); } }
	public static string ITEM_NAME_6_5_3 { get { return SHString.To(@"ITEM_NAME_6_5_3"); } }
	public static string ITEM_NAME_6_6_3 { get { return SHString.To(@"ITEM_NAME_6_6_3"); } }
	public static string ITEM_NAME_6_7_3 { get { return SHString.To(@"ITEM_NAME_6_7_3"); } }
	public static string ITEM_NAME_6_8_3 { get { return SHString.To(@"ITEM_NAME_6_8_3"); } }
	public static string ITEM_NAME_6_9_3 { get { return SHString.To(@"ITEM_NAME_6_9_3"); } }
	public static string ITEM_NAME_6_10_3 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_6_1_4 { get { return SHString.To(@"ITEM_NAME_6_1_4"); } }
	public static string ITEM_NAME_6_2_4 { get { return SHString.To(@"ITEM_NAME_6_2_4"); } }
	public static string ITEM_NAME_6_3_4 { get { return SHString.To(@"ITEM_NAME_6_3_4"); } }
	public static string ITEM_NAME_6_4_4 { get { return SHString.To(@"ITEM_NAME_6_4_4"); } }
	public static string ITEM_NAME_6_5_4 { get { return SHString.To(@"ITEM_NAME_6_5_4"); } }
	public static string ITEM_NAME_6_6_4 { get { return SHString.To(@"ITEM_NAME_6_6_4"); } }
	public static string ITEM_NAME_6_7_4 { get { return SHString.To(@"ITEM_NAME_6_7_4"); } }
	public static string ITEM_NAME_6_8_4 { get { return SHString.To(@"ITEM_NAME_6_8_4"); } }
	public static string ITEM_NAME_6_9_4 { get { return SHString.To(@"ITEM_NAME_6_9_4"); } }
	public static string ITEM_NAME_6_10_4 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_7_1_1 { get { return SHString.To(@"ITEM_NAME_7_1_1"); } }
	public static string ITEM_NAME_7_2_1 { get { return SHString.To(@"ITEM_NAME_7_2_1"); } }
	public static string ITEM_NAME_7_3_1 { get { return SHString.To(@"ITEM_NAME_7_3_1"); } }
	public static string ITEM_NAME_7_4_1 { get { return SHString.To(@"ITEM_NAME_7_4_1"); } }
	public static string ITEM_NAME_7_5_1 { get { return SHString.To(@"ITEM_NAME_7_5_1"); } }
	public static string ITEM_NAME_7_6_1 { get { return SHString.To(@"ITEM_NAME_7_6_1"); } }
	public static string ITEM_NAME_7_7_1 { get { return SHString.To(@"ITEM_NAME_7_7_1"); } }
	public static string ITEM_NAME_7_8_1 { get { return SHString.To(@"ITEM_NAME_7_8_1"); } }
	public static string ITEM_NAME_7_9_1 { get { return SHString.To(@"ITEM_NAME_7_9_1"); } }
	public static string ITEM_NAME_7_10_1 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_7_1_2 { get { return SHString.To(@"ITEM_NAME_7_1_2"); } }
	public static string ITEM_NAME_7_2_2 { get { return SHString.To(@"ITEM_NAME_7_2_2"); } }
	public static string ITEM_NAME_7_3_2 { get { return SHString.To(@"ITEM_NAME_7_3_2"); } }
	public static string ITEM_NAME_7_4_2 { get { return SHString.To(@"ITEM_NAME_7_4_2"); } }
	public static string ITEM_NAME_7_5_2 { get { return SHString.To(@"ITEM_NAME_7_5_2"); } }
	public static string ITEM_NAME_7_6_2 { get { return SHString.To(@"ITEM_NAME_7_6_2"); } }
	public static string ITEM_NAME_7_7_2 { get { return SHString.To(@"ITEM_NAME_7_7_2"); } }
	public static string ITEM_NAME_7_8_2 { get { return SHString.To(@"ITEM_NAME_7_8_2"); } }
	public static string ITEM_NAME_7_9_2 { get { return SHString.To(@"ITEM_NAME_7_9_2"); } }
	public static string ITEM_NAME_7_10_2 { get { return SHString.To(@""); } }

	public static string ITEM_NAME_7_1_3 { get { return SHString.To(@"ITEM_NAME_7_1_3"); } }
	public static string ITEM_NAME_7_2_3 { get { return SHString.To(@"ITEM_NAME_7_2_3"); } }
	public static string ITEM_NAME_7_3_3 { get { return SHString.To(@"ITEM_NAME_7_3_3"); } }
	public static string ITEM_NAME_7_4_3 { get { return SHString.To(@"ITEM_NAME_7_4_3"); } }
	public static string ITEM_NAME_7_5_3 { get { return SHString.To(@"ITEM_NAME_7_5_3"); } }
	public static string ITEM_NAME_7_6_3 { get { return SHString.To(@"ITEM_NAME_7_6_3"); } }
	public static string ITEM_NAME_7_7_3 { get { return SHString.To(@"ITEM_NAME_7_7_3"); } }
	public static string ITEM_NAME_7_8_3 { get { return SHString.To(@"ITEM_NAME_7_8_3"); } }
	public static string ITEM_NAME_7_9_3 { get { return SHString.To(@"ITEM_NAME_7_9_3"); } }
	public static string ITEM_NAME_7_10_3 { get { return SHString.To(@""); } }

	/// <summary>
	/// This last group holds three entries, with middle numbers 1 to 3, and has no middle-10 entry.
	/// </summary>
	public static string ITEM_NAME_7_1_4 { get { return SHString.To(@"ITEM_NAME_7_1_4"); } }
	public static string ITEM_NAME_7_2_4 { get { return SHString.To(@"ITEM_NAME_7_2_4"); } }
	public static string ITEM_NAME_7_3_4 { get { return SHString.To(@"ITEM_NAME_7_3_4"); } }
}
