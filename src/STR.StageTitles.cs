public partial class STR {
	/// <summary>
	/// Every member of this file follows the pattern on this line: a static, get-only property that
	/// passes a string literal to SHString.To and returns that call's result unchanged. STR stores
	/// nothing here, so each read calls SHString.To again. Callers that read the property later see
	/// whatever it returns then, while callers that saved an earlier result keep the old string.
	/// The literal is the key, not the property name. Renaming a property leaves its key alone, and
	/// a typo in a literal silently asks for a different key.
	/// </summary>
	public static string STAGE_TITLE_1080 { get { return SHString.To ("STAGE_TITLE_1080"); } }
	public static string STAGE_TITLE_1081 { get { return SHString.To ("STAGE_TITLE_1081"); } }
	public static string STAGE_TITLE_1082 { get { return SHString.To ("STAGE_TITLE_1082"); } }
	public static string STAGE_TITLE_1083 { get { return SHString.To ("STAGE_TITLE_1083"); } }
	public static string STAGE_TITLE_1084 { get { return SHString.To ("STAGE_TITLE_1084"); } }
	public static string STAGE_TITLE_1085 { get { return SHString.To ("STAGE_TITLE_1085"); } }
	public static string STAGE_TITLE_1086 { get { return SHString.To ("STAGE_TITLE_1086"); } }
	public static string STAGE_TITLE_1087 { get { return SHString.To ("STAGE_TITLE_1087"); } }
	public static string STAGE_TITLE_1088 { get { return SHString.To ("STAGE_TITLE_1088"); } }
	public static string STAGE_TITLE_1089 { get { return SHString.To ("STAGE_TITLE_1089"); } }
	/// <summary>
	/// The stage titles from 1080 through 1200 form one unbroken run of 121 properties, one per
	/// integer, each with a key that repeats its own name. Nothing here maps a stage number to a
	/// title. A numeric id reaches one of these only through the name written at the call site. A
	/// new stage in this range needs its own property with a literal that matches the name.
	/// </summary>
	public static string STAGE_TITLE_1090 { get { return SHString.To ("STAGE_TITLE_1090"); } }
	public static string STAGE_TITLE_1091 { get { return SHString.To ("STAGE_TITLE_1091"); } }
	public static string STAGE_TITLE_1092 { get { return SHString.To ("STAGE_TITLE_1092"); } }
	public static string STAGE_TITLE_1093 { get { return SHString.To ("STAGE_TITLE_1093"); } }
	public static string STAGE_TITLE_1094 { get { return SHString.To ("STAGE_TITLE_1094"); } }
	public static string STAGE_TITLE_1095 { get { return SHString.To ("STAGE_TITLE_1095"); } }
	public static string STAGE_TITLE_1096 { get { return SHString.To ("STAGE_TITLE_1096"); } }
	public static string STAGE_TITLE_1097 { get { return SHString.To ("STAGE_TITLE_1097"); } }
	public static string STAGE_TITLE_1098 { get { return SHString.To ("STAGE_TITLE_1098"); } }
	public static string STAGE_TITLE_1099 { get { return SHString.To ("STAGE_TITLE_1099"); } }
	/// <summary>
	/// The 1200 entry closes the contiguous run. The entries that follow jump to other number
	/// ranges with different widths, so no single numeric loop covers all the stage titles declared
	/// here.
	/// </summary>
	public static string STAGE_TITLE_1100 { get { return SHString.To ("STAGE_TITLE_1100"); } }
	public static string STAGE_TITLE_1101 { get { return SHString.To ("STAGE_TITLE_1101"); } }
	public static string STAGE_TITLE_1102 { get { return SHString.To ("STAGE_TITLE_1102"); } }
	public static string STAGE_TITLE_1103 { get { return SHString.To ("STAGE_TITLE_1103"); } }
	public static string STAGE_TITLE_1104 { get { return SHString.To ("STAGE_TITLE_1104"); } }
	public static string STAGE_TITLE_1105 { get { return SHString.To ("STAGE_TITLE_1105"); } }
	public static string STAGE_TITLE_1106 { get { return SHString.To ("STAGE_TITLE_1106"); } }
	public static string STAGE_TITLE_1107 { get { return SHString.To ("STAGE_TITLE_1107"); } }
	public static string STAGE_TITLE_1108 { get { return SHString.To ("STAGE_TITLE_1108"); } }
	public static string STAGE_TITLE_1109 { get { return SHString.To ("STAGE_TITLE_1109"); } }
	public static string STAGE_TITLE_1110 { get { return SHString.To ("STAGE_TITLE_1110"); } }
	public static string STAGE_TITLE_1111 { get { return SHString.To ("STAGE_TITLE_1111"); } }
	public static string STAGE_TITLE_1112 { get { return SHString.To ("STAGE_TITLE_1112"); } }
	public static string STAGE_TITLE_1113 { get { return SHString.To ("STAGE_TITLE_1113"); } }
	public static string STAGE_TITLE_1114 { get { return SHString.To ("STAGE_TITLE_1114"); } }
	public static string STAGE_TITLE_1115 { get { return SHString.To ("STAGE_TITLE_1115"); } }
	public static string STAGE_TITLE_1116 { get { return SHString.To ("STAGE_TITLE_1116"); } }
	public static string STAGE_TITLE_1117 { get { return SHString.To ("STAGE_TITLE_1117"); } }
	public static string STAGE_TITLE_1118 { get { return SHString.To ("STAGE_TITLE_1118"); } }
	public static string STAGE_TITLE_1119 { get { return SHString.To ("STAGE_TITLE_1119"); } }
	public static string STAGE_TITLE_1120 { get { return SHString.To ("STAGE_TITLE_1120"); } }
	public static string STAGE_TITLE_1121 { get { return SHString.To ("STAGE_TITLE_1121"); } }
	public static string STAGE_TITLE_1122 { get { return SHString.To ("STAGE_TITLE_1122"); } }
	public static string STAGE_TITLE_1123 { get { return SHString.To ("STAGE_TITLE_1123"); } }
	public static string STAGE_TITLE_1124 { get { return SHString.To ("STAGE_TITLE_1124"); } }
	public static string STAGE_TITLE_1125 { get { return SHString.To ("STAGE_TITLE_1125"); } }
	public static string STAGE_TITLE_1126 { get { return SHString.To ("STAGE_TITLE_1126"); } }
	public static string STAGE_TITLE_1127 { get { return SHString.To ("STAGE_TITLE_1127"); } }
	public static string STAGE_TITLE_1128 { get { return SHString.To ("STAGE_TITLE_1128"); } }
	public static string STAGE_TITLE_1129 { get { return SHString.To ("STAGE_TITLE_1129"); } }
	public static string STAGE_TITLE_1130 { get { return SHString.To ("STAGE_TITLE_1130"); } }
	public static string STAGE_TITLE_1131 { get { return SHString.To ("STAGE_TITLE_1131"); } }
	public static string STAGE_TITLE_1132 { get { return SHString.To ("STAGE_TITLE_1132"); } }
	public static string STAGE_TITLE_1133 { get { return SHString.To ("STAGE_TITLE_1133"); } }
	public static string STAGE_TITLE_1134 { get { return SHString.To ("STAGE_TITLE_1134"); } }
	public static string STAGE_TITLE_1135 { get { return SHString.To ("STAGE_TITLE_1135"); } }
	public static string STAGE_TITLE_1136 { get { return SHString.To ("STAGE_TITLE_1136"); } }
	public static string STAGE_TITLE_1137 { get { return SHString.To ("STAGE_TITLE_1137"); } }
	public static string STAGE_TITLE_1138 { get { return SHString.To ("STAGE_TITLE_1138"); } }
	public static string STAGE_TITLE_1139 { get { return SHString.To ("STAGE_TITLE_1139"); } }
	public static string STAGE_TITLE_1140 { get { return SHString.To ("STAGE_TITLE_1140"); } }
	public static string STAGE_TITLE_1141 { get { return SHString.To ("STAGE_TITLE_1141"); } }
	public static string STAGE_TITLE_1142 { get { return SHString.To ("STAGE_TITLE_1142"); } }
	public static string STAGE_TITLE_1143 { get { return SHString.To ("STAGE_TITLE_1143"); } }
	public static string STAGE_TITLE_1144 { get { return SHString.To ("STAGE_TITLE_1144"); } }
	public static string STAGE_TITLE_1145 { get { return SHString.To ("STAGE_TITLE_1145"); } }
	public static string STAGE_TITLE_1146 { get { return SHString.To ("STAGE_TITLE_1146"); } }
	public static string STAGE_TITLE_1147 { get { return SHString.To ("STAGE_TITLE_1147"); } }
	public static string STAGE_TITLE_1148 { get { return SHString.To ("STAGE_TITLE_1148"); } }
	public static string STAGE_TITLE_1149 { get { return SHString.To ("STAGE_TITLE_1149"); } }
	public static string STAGE_TITLE_1150 { get { return SHString.To ("STAGE_TITLE_1150"); } }
	public static string STAGE_TITLE_1151 { get { return SHString.To ("STAGE_TITLE_1151"); } }
	public static string STAGE_TITLE_1152 { get { return SHString.To ("STAGE_TITLE_1152"); } }
	public static string STAGE_TITLE_1153 { get { return SHString.To ("STAGE_TITLE_1153"); } }
	public static string STAGE_TITLE_1154 { get { return SHString.To ("STAGE_TITLE_1154"); } }
	public static string STAGE_TITLE_1155 { get { return SHString.To ("STAGE_TITLE_1155"); } }
	public static string STAGE_TITLE_1156 { get { return SHString.To ("STAGE_TITLE_1156"); } }
	public static string STAGE_TITLE_1157 { get { return SHString.To ("STAGE_TITLE_1157"); } }
	public static string STAGE_TITLE_1158 { get { return SHString.To ("STAGE_TITLE_1158"); } }
	public static string STAGE_TITLE_1159 { get { return SHString.To ("STAGE_TITLE_1159"); } }
	public static string STAGE_TITLE_1160 { get { return SHString.To ("STAGE_TITLE_1160"); } }
	public static string STAGE_TITLE_1161 { get { return SHString.To ("STAGE_TITLE_1161"); } }
	public static string STAGE_TITLE_1162 { get { return SHString.To ("STAGE_TITLE_1162"); } }
	public static string STAGE_TITLE_1163 { get { return SHString.To ("STAGE_TITLE_1163"); } }
	public static string STAGE_TITLE_1164 { get { return SHString.To ("STAGE_TITLE_1164"); } }
	public static string STAGE_TITLE_1165 { get { return SHString.To ("STAGE_TITLE_1165"); } }
	public static string STAGE_TITLE_1166 { get { return SHString.To ("STAGE_TITLE_1166"); } }
	public static string STAGE_TITLE_1167 { get { return SHString.To ("STAGE_TITLE_1167"); } }
	public static string STAGE_TITLE_1168 { get { return SHString.To ("STAGE_TITLE_1168"); } }
	public static string STAGE_TITLE_1169 { get { return SHString.To ("STAGE_TITLE_1169"); } }
	public static string STAGE_TITLE_1170 { get { return SHString.To ("STAGE_TITLE_1170"); } }
	public static string STAGE_TITLE_1171 { get { return SHString.To ("STAGE_TITLE_1171"); } }
	public static string STAGE_TITLE_1172 { get { return SHString.To ("STAGE_TITLE_1172"); } }
	public static string STAGE_TITLE_1173 { get { return SHString.To ("STAGE_TITLE_1173"); } }
	public static string STAGE_TITLE_1174 { get { return SHString.To ("STAGE_TITLE_1174"); } }
	public static string STAGE_TITLE_1175 { get { return SHString.To ("STAGE_TITLE_1175"); } }
	public static string STAGE_TITLE_1176 { get { return SHString.To ("STAGE_TITLE_1176"); } }
	public static string STAGE_TITLE_1177 { get { return SHString.To ("STAGE_TITLE_1177"); } }
	public static string STAGE_TITLE_1178 { get { return SHString.To ("STAGE_TITLE_1178"); } }
	public static string STAGE_TITLE_1179 { get { return SHString.To ("STAGE_TITLE_1179"); } }
	public static string STAGE_TITLE_1180 { get { return SHString.To ("STAGE_TITLE_1180"); } }
	public static string STAGE_TITLE_1181 { get { return SHString.To ("STAGE_TITLE_1181"); } }
	public static string STAGE_TITLE_1182 { get { return SHString.To ("STAGE_TITLE_1182"); } }
	public static string STAGE_TITLE_1183 { get { return SHString.To ("STAGE_TITLE_1183"); } }
	public static string STAGE_TITLE_1184 { get { return SHString.To ("STAGE_TITLE_1184"); } }
	public static string STAGE_TITLE_1185 { get { return SHString.To ("STAGE_TITLE_1185"); } }
	public static string STAGE_TITLE_1186 { get { return SHString.To ("STAGE_TITLE_1186"); } }
	public static string STAGE_TITLE_1187 { get { return SHString.To ("STAGE_TITLE_1187"); } }
	public static string STAGE_TITLE_1188 { get { return SHString.To ("STAGE_TITLE_1188"); } }
	public static string STAGE_TITLE_1189 { get { return SHString.To ("STAGE_TITLE_1189"); } }
	public static string STAGE_TITLE_1190 { get { return SHString.To ("STAGE_TITLE_1190"); } }
	public static string STAGE_TITLE_1191 { get { return SHString.To ("STAGE_TITLE_1191"); } }
	public static string STAGE_TITLE_1192 { get { return SHString.To ("STAGE_TITLE_1192"); } }
	public static string STAGE_TITLE_1193 { get { return SHString.To ("STAGE_TITLE_1193"); } }
	public static string STAGE_TITLE_1194 { get { return SHString.To ("STAGE_TITLE_1194"); } }
	public static string STAGE_TITLE_1195 { get { return SHString.To ("STAGE_TITLE_1195"); } }
	public static string STAGE_TITLE_1196 { get { return SHString.To ("STAGE_TITLE_1196"); } }
	public static string STAGE_TITLE_1197 { get { return SHString.To ("STAGE_TITLE_1197"); } }
	public static string STAGE_TITLE_1198 { get { return SHString.To ("STAGE_TITLE_1198"); } }
	public static string STAGE_TITLE_1199 { get { return SHString.To ("STAGE_TITLE_1199"); } }
	public static string STAGE_TITLE_1200 { get { return SHString.To ("STAGE_TITLE_1200"); } }
	/// <summary>
	/// This run covers 20001 through 20010, ten properties. It is declared before the 10001 run,
	/// but declaration order of properties has no effect in C#, so the members can be regrouped
	/// freely.
	/// </summary>
	public static string STAGE_TITLE_20001 { get { return SHString.To ("STAGE_TITLE_20001"); } }
	public static string STAGE_TITLE_20002 { get { return SHString.To ("STAGE_TITLE_20002"); } }
	public static string STAGE_TITLE_20003 { get { return SHString.To ("STAGE_TITLE_20003"); } }
	public static string STAGE_TITLE_20004 { get { return SHString.To ("STAGE_TITLE_20004"); } }
	public static string STAGE_TITLE_20005 { get { return SHString.To ("STAGE_TITLE_20005"); } }
	public static string STAGE_TITLE_20006 { get { return SHString.To ("STAGE_TITLE_20006"); } }
	public static string STAGE_TITLE_20007 { get { return SHString.To ("STAGE_TITLE_20007"); } }
	public static string STAGE_TITLE_20008 { get { return SHString.To ("STAGE_TITLE_20008"); } }
	public static string STAGE_TITLE_20009 { get { return SHString.To ("STAGE_TITLE_20009"); } }
	public static string STAGE_TITLE_20010 { get { return SHString.To ("STAGE_TITLE_20010"); } }
	/// <summary>
	/// Only 10001 through 10004 are declared in this run, four properties. Any other suffix in this
	/// range has no member in this file.
	/// </summary>
	public static string STAGE_TITLE_10001 { get { return SHString.To ("STAGE_TITLE_10001"); } }
	public static string STAGE_TITLE_10002 { get { return SHString.To ("STAGE_TITLE_10002"); } }
	public static string STAGE_TITLE_10003 { get { return SHString.To ("STAGE_TITLE_10003"); } }
	public static string STAGE_TITLE_10004 { get { return SHString.To ("STAGE_TITLE_10004"); } }
	/// <summary>
	/// This key carries a SYS_UI prefix even though it sits among the stage entries. Its place in
	/// the file has no effect, because each property is looked up by its own literal.
	/// </summary>
	public static string SYS_UI_CLOSED { get { return SHString.To ("SYS_UI_CLOSED"); } }
	/// <summary>
	/// STAGE_NAME_999 and STAGE_TITLE_999 are separate keys with separate properties, so each can
	/// return different text. Code that wants one of them must pick the matching name, because the
	/// shared number does not link them.
	/// </summary>
	public static string STAGE_NAME_999 { get { return SHString.To ("STAGE_NAME_999"); } }
	public static string STAGE_TITLE_999 { get { return SHString.To ("STAGE_TITLE_999"); } }
	/// <summary>
	/// STAGE_TITLE_99900 is a key of its own. It is not derived from STAGE_TITLE_999 or from any
	/// other property here.
	/// </summary>
	public static string STAGE_TITLE_99900 { get { return SHString.To ("STAGE_TITLE_99900"); } }
	/// <summary>
	/// The SYS_UI_TITLE keys are scattered among other groups rather than kept together. Any member
	/// can be found by its exact name, and the order in which they appear does not matter.
	/// </summary>
	public static string SYS_UI_TITLE_ACCESSTERMS { get { return SHString.To ("SYS_UI_TITLE_ACCESSTERMS"); } }
	public static string SYS_UI_TITLE_BUILDING { get { return SHString.To ("SYS_UI_TITLE_BUILDING"); } }
	/// <summary>
	/// These three keys share the SYS_UI_CHARACTER_STATUS prefix and differ only in their last
	/// word. Each is a fixed property, and none is built from a shared prefix at run time.
	/// </summary>
	public static string SYS_UI_CHARACTER_STATUS_CH { get { return SHString.To ("SYS_UI_CHARACTER_STATUS_CH"); } }
	public static string SYS_UI_CHARACTER_STATUS_SKILL { get { return SHString.To ("SYS_UI_CHARACTER_STATUS_SKILL"); } }
	public static string SYS_UI_CHARACTER_STATUS_HOLY { get { return SHString.To ("SYS_UI_CHARACTER_STATUS_HOLY"); } }
	public static string SYS_UI_TITLE_CHARACTER_SELECT { get { return SHString.To ("SYS_UI_TITLE_CHARACTER_SELECT"); } }
	public static string SYS_UI_TITLE_CASH_SHOP { get { return SHString.To ("SYS_UI_TITLE_CASH_SHOP"); } }
	public static string SYS_UI_TITLE_KINGDOM_INFO { get { return SHString.To ("SYS_UI_TITLE_KINGDOM_INFO"); } }
	/// <summary>
	/// UPGRADE, BUY and DESTROY are declared together here, while the related BUILD_INFO_JOIN
	/// appears much later in the file. Searching by prefix is more reliable than reading the file
	/// in order to find every member of this family.
	/// </summary>
	public static string SYS_UI_BUILD_INFO_UPGRADE { get { return SHString.To ("SYS_UI_BUILD_INFO_UPGRADE"); } }
	public static string SYS_UI_BUILD_INFO_BUY { get { return SHString.To ("SYS_UI_BUILD_INFO_BUY"); } }
	public static string SYS_UI_BUILD_INFO_DESTROY { get { return SHString.To ("SYS_UI_BUILD_INFO_DESTROY"); } }
	/// <summary>
	/// These main-button keys are independent properties with no shared lookup, so adding another
	/// button label means adding another property with its own literal.
	/// </summary>
	public static string SYS_UI_MAIN_BTN_CHARACTER_CHANGE { get { return SHString.To ("SYS_UI_MAIN_BTN_CHARACTER_CHANGE"); } }
	public static string SYS_UI_MAIN_BTN_CHARACTER_MANAGEMENT { get { return SHString.To ("SYS_UI_MAIN_BTN_CHARACTER_MANAGEMENT"); } }
	public static string SYS_UI_MAIN_BTN_KINGDOM_BONUS { get { return SHString.To ("SYS_UI_MAIN_BTN_KINGDOM_BONUS"); } }
	public static string SYS_UI_TITLE_KINGDOM_BONUS { get { return SHString.To ("SYS_UI_TITLE_KINGDOM_BONUS"); } }
	/// <summary>
	/// Like every getter here, this property only forwards its fixed literal. The call has no
	/// arguments to format or substitute, so any placeholders in the returned text are left for
	/// callers to fill.
	/// </summary>
	public static string SYS_POPUP_PUSH_AGREE { get { return SHString.To ("SYS_POPUP_PUSH_AGREE"); } }
	public static string SYS_UI_BTN_CONTACT { get { return SHString.To ("SYS_UI_BTN_CONTACT"); } }
	/// <summary>
	/// The second key is the first with _BTN_OK appended. The pairing exists only in the names, and
	/// each property calls SHString.To on its own.
	/// </summary>
	public static string SYS_POPUP_REWARD_DOUBLE { get { return SHString.To ("SYS_POPUP_REWARD_DOUBLE"); } }
	public static string SYS_POPUP_REWARD_DOUBLE_BTN_OK { get { return SHString.To ("SYS_POPUP_REWARD_DOUBLE_BTN_OK"); } }
	/// <summary>
	/// TIP_TITLE is declared only for suffixes 4, 5 and 6, matching TIP_CONTENT 4 to 6 below by
	/// suffix. The two sets are not connected in code, so code that pairs a title with its content
	/// has to choose both names itself.
	/// </summary>
	public static string SYS_UI_TIP_TITLE_4 { get { return SHString.To ("SYS_UI_TIP_TITLE_4"); } }
	public static string SYS_UI_TIP_TITLE_5 { get { return SHString.To ("SYS_UI_TIP_TITLE_5"); } }
	public static string SYS_UI_TIP_TITLE_6 { get { return SHString.To ("SYS_UI_TIP_TITLE_6"); } }
	public static string SYS_UI_TIP_CONTENT_4 { get { return SHString.To ("SYS_UI_TIP_CONTENT_4"); } }
	public static string SYS_UI_TIP_CONTENT_5 { get { return SHString.To ("SYS_UI_TIP_CONTENT_5"); } }
	public static string SYS_UI_TIP_CONTENT_6 { get { return SHString.To ("SYS_UI_TIP_CONTENT_6"); } }
	/// <summary>
	/// This run of second-series tip contents goes from 2_5 through 2_21, seventeen properties with
	/// no gaps. Suffixes 2_1 to 2_4 are not declared in this file.
	/// </summary>
	public static string SYS_UI_TIP_CONTENT_2_5 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_5"); } }
	public static string SYS_UI_TIP_CONTENT_2_6 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_6"); } }
	public static string SYS_UI_TIP_CONTENT_2_7 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_7"); } }
	public static string SYS_UI_TIP_CONTENT_2_8 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_8"); } }
	public static string SYS_UI_TIP_CONTENT_2_9 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_9"); } }
	public static string SYS_UI_TIP_CONTENT_2_10 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_10"); } }
	public static string SYS_UI_TIP_CONTENT_2_11 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_11"); } }
	public static string SYS_UI_TIP_CONTENT_2_12 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_12"); } }
	public static string SYS_UI_TIP_CONTENT_2_13 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_13"); } }
	public static string SYS_UI_TIP_CONTENT_2_14 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_14"); } }
	public static string SYS_UI_TIP_CONTENT_2_15 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_15"); } }
	public static string SYS_UI_TIP_CONTENT_2_16 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_16"); } }
	public static string SYS_UI_TIP_CONTENT_2_17 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_17"); } }
	public static string SYS_UI_TIP_CONTENT_2_18 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_18"); } }
	public static string SYS_UI_TIP_CONTENT_2_19 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_19"); } }
	public static string SYS_UI_TIP_CONTENT_2_20 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_20"); } }
	public static string SYS_UI_TIP_CONTENT_2_21 { get { return SHString.To ("SYS_UI_TIP_CONTENT_2_21"); } }
	/// <summary>
	/// Only 3_3, 3_4 and 3_5 are declared in the third series, three properties. They stand apart
	/// from the 2_ series by their full literal, and nothing combines the two numbers at run time.
	/// </summary>
	public static string SYS_UI_TIP_CONTENT_3_3 { get { return SHString.To ("SYS_UI_TIP_CONTENT_3_3"); } }
	public static string SYS_UI_TIP_CONTENT_3_4 { get { return SHString.To ("SYS_UI_TIP_CONTENT_3_4"); } }
	public static string SYS_UI_TIP_CONTENT_3_5 { get { return SHString.To ("SYS_UI_TIP_CONTENT_3_5"); } }
	/// <summary>
	/// This is a plain forwarding getter like the rest. The property name and its literal must stay
	/// identical for the file to keep following its own convention.
	/// </summary>
	public static string SYS_UI_BTN_RESTORE { get { return SHString.To ("SYS_UI_BTN_RESTORE"); } }
	/// <summary>
	/// These six members all contain MOBI_DOOR or MOBIDOOR. The button key on the third line spells
	/// it without the underscore, so a search for one spelling misses it.
	/// </summary>
	public static string SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY { get { return SHString.To ("SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY"); } }
	public static string SYS_POPUP_MOBI_DOOR_REQUEST_OK { get { return SHString.To ("SYS_POPUP_MOBI_DOOR_REQUEST_OK"); } }
	public static string SYS_UI_BTN_MOBIDOOR { get { return SHString.To ("SYS_UI_BTN_MOBIDOOR"); } }
	public static string SYS_POPUP_MOBI_DOOR { get { return SHString.To ("SYS_POPUP_MOBI_DOOR"); } }
	public static string SYS_BTN_MOBI_DOOR_OK { get { return SHString.To ("SYS_BTN_MOBI_DOOR_OK"); } }
	public static string SYS_BTN_MOBI_DOOR_CLOSE { get { return SHString.To ("SYS_BTN_MOBI_DOOR_CLOSE"); } }
	public static string SYS_UI_RECOMMEND { get { return SHString.To ("SYS_UI_RECOMMEND"); } }
	public static string SYS_POPUP_REVIEW { get { return SHString.To ("SYS_POPUP_REVIEW"); } }
	/// <summary>
	/// Two platform-specific keys sit side by side, AOS and IOS. Nothing here chooses between them,
	/// so the caller decides which property to read. The returned text is passed through exactly as
	/// SHString.To gives it.
	/// </summary>
	public static string SYS_POPUP_REVIEW_URL_AOS { get { return SHString.To ("SYS_POPUP_REVIEW_URL_AOS"); } }
	public static string SYS_POPUP_REVIEW_URL_IOS { get { return SHString.To ("SYS_POPUP_REVIEW_URL_IOS"); } }
	/// <summary>
	/// The pause exit and resume labels are separate keys. Each read runs its own SHString.To call,
	/// as everywhere in this file.
	/// </summary>
	public static string SYS_BTN_PAUSE_EXIT { get { return SHString.To ("SYS_BTN_PAUSE_EXIT"); } }
	public static string SYS_BTN_PAUSE_RESUME { get { return SHString.To ("SYS_BTN_PAUSE_RESUME"); } }
	public static string SYS_UI_TOUCH_TO_COMPLETE { get { return SHString.To ("SYS_UI_TOUCH_TO_COMPLETE"); } }
	/// <summary>
	/// This popup title key is declared next to the pause and touch-to-complete labels, but its
	/// place in the file has no effect on lookup.
	/// </summary>
	public static string SYS_POPUP_TITLE_READY_FOR_BATTLE { get { return SHString.To ("SYS_POPUP_TITLE_READY_FOR_BATTLE"); } }
	/// <summary>
	/// Bonus texts exist only for suffixes 3, 4 and 5, while bonus titles below cover 0 through 5.
	/// For example, a name built from suffix 0 finds TXT_BATTLE_BUFF_BONUS_TITLE_0, but there is no
	/// TXT_BATTLE_BUFF_BONUS_0 property here to pair with it.
	/// </summary>
	public static string TXT_BATTLE_BUFF_BONUS_3 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_3"); } }
	public static string TXT_BATTLE_BUFF_BONUS_4 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_4"); } }
	public static string TXT_BATTLE_BUFF_BONUS_5 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_5"); } }
	/// <summary>
	/// The six TITLE properties run from suffix 0 to 5 with no gaps, so all six are present for any
	/// code that walks them by suffix.
	/// </summary>
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_0 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_0"); } }
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_1 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_1"); } }
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_2 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_2"); } }
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_3 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_3"); } }
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_4 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_4"); } }
	public static string TXT_BATTLE_BUFF_BONUS_TITLE_5 { get { return SHString.To ("TXT_BATTLE_BUFF_BONUS_TITLE_5"); } }
	/// <summary>
	/// This is the fourth BUILD_INFO key, declared apart from the other three. Its literal still
	/// matches its name, so lookup is the same wherever it sits.
	/// </summary>
	public static string SYS_UI_BUILD_INFO_JOIN { get { return SHString.To ("SYS_UI_BUILD_INFO_JOIN"); } }
	/// <summary>
	/// LEVEL_0 through LEVEL_5 and BONUS_0 through BONUS_5 give six pairs that line up by suffix.
	/// For example, level suffix 2 pairs with TXT_POPUP_KINGDOM_LV_BONUS_2 by name only. Adding a
	/// seventh level means adding both a LEVEL_6 and a BONUS_6 property.
	/// </summary>
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_0 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_0"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_1 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_1"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_2 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_2"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_3 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_3"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_4 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_4"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_5 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_LEVEL_5"); } }
	/// <summary>
	/// The BONUS_ keys are shorter prefixes of the LEVEL_ keys above them. A prefix search for
	/// TXT_POPUP_KINGDOM_LV_BONUS_ also returns all the LEVEL_ entries.
	/// </summary>
	public static string TXT_POPUP_KINGDOM_LV_BONUS_0 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_0"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_1 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_1"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_2 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_2"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_3 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_3"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_4 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_4"); } }
	public static string TXT_POPUP_KINGDOM_LV_BONUS_5 { get { return SHString.To ("TXT_POPUP_KINGDOM_LV_BONUS_5"); } }
	/// <summary>
	/// VICTORY and DEFEAT are separate keys, so the choice between outcomes happens in the caller.
	/// No member here takes a flag or selects text by itself.
	/// </summary>
	public static string TXT_POPUP_CLEAR_VICTORY { get { return SHString.To ("TXT_POPUP_CLEAR_VICTORY"); } }
	public static string TXT_POPUP_CLEAR_DEFEAT { get { return SHString.To ("TXT_POPUP_CLEAR_DEFEAT"); } }
	public static string TXT_POPUP_CLEAR_KINGDOM_LV { get { return SHString.To ("TXT_POPUP_CLEAR_KINGDOM_LV"); } }
	/// <summary>
	/// The gold and material bonus keys are fixed strings. Any amount shown next to them has to be
	/// combined with the returned text by the caller, because these getters take no arguments.
	/// </summary>
	public static string TXT_POPUP_CLEAR_BONUS_GOLD { get { return SHString.To ("TXT_POPUP_CLEAR_BONUS_GOLD"); } }
	/// <summary>
	/// This is the last member of this part of the partial class. A property with the same name
	/// declared in any other part of STR would fail to compile as a duplicate member.
	/// </summary>
	public static string TXT_POPUP_CLEAR_BONUS_MATERIAL { get { return SHString.To ("TXT_POPUP_CLEAR_BONUS_MATERIAL"); } }
}
