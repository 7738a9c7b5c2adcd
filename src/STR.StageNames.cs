/*
 * Exposes stage names and stage titles as static read-only string properties on the partial class
 * STR, each returning whatever SHString.To gives for a key string identical to the property's own
 * name. Nothing is stored here: every read of a property makes a fresh SHString.To call, so the
 * result follows whatever that call returns at the moment of access. Callers reach a string by the
 * stage number in the member name. The STAGE_NAME_ block runs from 1012 to 1200 and the
 * STAGE_TITLE_ block from 1001 to 1079.
 */
using UnityEngine;
using SceneState;

public partial class STR
{
    /// <summary>
    /// The key literal selects the text, not the property name. The two are kept identical by hand,
    /// so renaming the property without its literal, or the reverse, makes the lookup use a
    /// different key. Reading STR.STAGE_NAME_1012 passes exactly "STAGE_NAME_1012" to SHString.To
    /// and returns that result unchanged.
    /// </summary>
    public static string STAGE_NAME_1012{get{return SHString.To("STAGE_NAME_1012");}}

    /// <summary>
    /// These are get-only properties whose bodies call a method, so they cannot appear where a
    /// compile-time constant is required, such as attribute arguments or switch case labels. Code
    /// that needs the key itself in such a place must use the literal.
    /// </summary>
    public static string STAGE_NAME_1013{get{return SHString.To("STAGE_NAME_1013");}}

    /// <summary>
    /// STR is partial, so a member of the same name declared in any other part of the class is a
    /// compile error. A new stage entry must therefore use a number that no part of STR already
    /// declares.
    /// </summary>
    public static string STAGE_NAME_1014{get{return SHString.To("STAGE_NAME_1014");}}

    public static string STAGE_NAME_1015{get{return SHString.To("STAGE_NAME_1015");}}

    public static string STAGE_NAME_1016{get{return SHString.To("STAGE_NAME_1016");}}

    public static string STAGE_NAME_1017{get{return SHString.To("STAGE_NAME_1017");}}

    public static string STAGE_NAME_1018{get{return SHString.To("STAGE_NAME_1018");}}

    /// <summary>
    /// Each access repeats the lookup, so reading one of these properties inside a per-frame loop
    /// performs a SHString.To call every time. Storing the returned string in a local keeps a
    /// single value for the duration of that use.
    /// </summary>
    public static string STAGE_NAME_1019{get{return SHString.To("STAGE_NAME_1019");}}

    public static string STAGE_NAME_1020{get{return SHString.To("STAGE_NAME_1020");}}

    public static string STAGE_NAME_1021{get{return SHString.To("STAGE_NAME_1021");}}

    public static string STAGE_NAME_1022{get{return SHString.To("STAGE_NAME_1022");}}

    public static string STAGE_NAME_1023{get{return SHString.To("STAGE_NAME_1023");}}

    public static string STAGE_NAME_1024{get{return SHString.To("STAGE_NAME_1024");}}

    public static string STAGE_NAME_1025{get{return SHString.To("STAGE_NAME_1025");}}

    public static string STAGE_NAME_1026{get{return SHString.To("STAGE_NAME_1026");}}

    public static string STAGE_NAME_1027{get{return SHString.To("STAGE_NAME_1027");}}

    public static string STAGE_NAME_1028{get{return SHString.To("STAGE_NAME_1028");}}

    public static string STAGE_NAME_1029{get{return SHString.To("STAGE_NAME_1029");}}

    public static string STAGE_NAME_1030{get{return SHString.To("STAGE_NAME_1030");}}

    public static string STAGE_NAME_1031{get{return SHString.To("STAGE_NAME_1031");}}

    public static string STAGE_NAME_1032{get{return SHString.To("STAGE_NAME_1032");}}

    public static string STAGE_NAME_1033{get{return SHString.To("STAGE_NAME_1033");}}

    /// <summary>
    /// The stage number is part of the identifier, so these properties offer no index-based access.
    /// Code holding a stage number at runtime cannot reach this entry without naming it; it has to
    /// build the key and call SHString.To directly. For example, "STAGE_NAME_" + 1034 yields
    /// "STAGE_NAME_1034", the same key as STR.STAGE_NAME_1034.
    /// </summary>
    public static string STAGE_NAME_1034{get{return SHString.To("STAGE_NAME_1034");}}

    public static string STAGE_NAME_1035{get{return SHString.To("STAGE_NAME_1035");}}

    public static string STAGE_NAME_1036{get{return SHString.To("STAGE_NAME_1036");}}

    public static string STAGE_NAME_1037{get{return SHString.To("STAGE_NAME_1037");}}

    public static string STAGE_NAME_1038{get{return SHString.To("STAGE_NAME_1038");}}

    public static string STAGE_NAME_1039{get{return SHString.To("STAGE_NAME_1039");}}

    public static string STAGE_NAME_1040{get{return SHString.To("STAGE_NAME_1040");}}

    public static string STAGE_NAME_1041{get{return SHString.To("STAGE_NAME_1041");}}

    public static string STAGE_NAME_1042{get{return SHString.To("STAGE_NAME_1042");}}

    public static string STAGE_NAME_1043{get{return SHString.To("STAGE_NAME_1043");}}

    public static string STAGE_NAME_1044{get{return SHString.To("STAGE_NAME_1044");}}

    public static string STAGE_NAME_1045{get{return SHString.To("STAGE_NAME_1045");}}

    public static string STAGE_NAME_1046{get{return SHString.To("STAGE_NAME_1046");}}

    public static string STAGE_NAME_1047{get{return SHString.To("STAGE_NAME_1047");}}

    public static string STAGE_NAME_1048{get{return SHString.To("STAGE_NAME_1048");}}

    public static string STAGE_NAME_1049{get{return SHString.To("STAGE_NAME_1049");}}

    public static string STAGE_NAME_1050{get{return SHString.To("STAGE_NAME_1050");}}

    public static string STAGE_NAME_1051{get{return SHString.To("STAGE_NAME_1051");}}

    public static string STAGE_NAME_1052{get{return SHString.To("STAGE_NAME_1052");}}

    public static string STAGE_NAME_1053{get{return SHString.To("STAGE_NAME_1053");}}

    public static string STAGE_NAME_1054{get{return SHString.To("STAGE_NAME_1054");}}

    public static string STAGE_NAME_1055{get{return SHString.To("STAGE_NAME_1055");}}

    public static string STAGE_NAME_1056{get{return SHString.To("STAGE_NAME_1056");}}

    public static string STAGE_NAME_1057{get{return SHString.To("STAGE_NAME_1057");}}

    /// <summary>
    /// The getter returns SHString.To's result as is. Whatever that call gives for a key it does
    /// not know passes straight through, because this code adds no fallback or null check.
    /// </summary>
    public static string STAGE_NAME_1058{get{return SHString.To("STAGE_NAME_1058");}}

    public static string STAGE_NAME_1059{get{return SHString.To("STAGE_NAME_1059");}}

    public static string STAGE_NAME_1060{get{return SHString.To("STAGE_NAME_1060");}}

    public static string STAGE_NAME_1061{get{return SHString.To("STAGE_NAME_1061");}}

    public static string STAGE_NAME_1062{get{return SHString.To("STAGE_NAME_1062");}}

    public static string STAGE_NAME_1063{get{return SHString.To("STAGE_NAME_1063");}}

    public static string STAGE_NAME_1064{get{return SHString.To("STAGE_NAME_1064");}}

    public static string STAGE_NAME_1065{get{return SHString.To("STAGE_NAME_1065");}}

    public static string STAGE_NAME_1066{get{return SHString.To("STAGE_NAME_1066");}}

    public static string STAGE_NAME_1067{get{return SHString.To("STAGE_NAME_1067");}}

    public static string STAGE_NAME_1068{get{return SHString.To("STAGE_NAME_1068");}}

    public static string STAGE_NAME_1069{get{return SHString.To("STAGE_NAME_1069");}}

    public static string STAGE_NAME_1070{get{return SHString.To("STAGE_NAME_1070");}}

    public static string STAGE_NAME_1071{get{return SHString.To("STAGE_NAME_1071");}}

    public static string STAGE_NAME_1072{get{return SHString.To("STAGE_NAME_1072");}}

    public static string STAGE_NAME_1073{get{return SHString.To("STAGE_NAME_1073");}}

    public static string STAGE_NAME_1074{get{return SHString.To("STAGE_NAME_1074");}}

    public static string STAGE_NAME_1075{get{return SHString.To("STAGE_NAME_1075");}}

    public static string STAGE_NAME_1076{get{return SHString.To("STAGE_NAME_1076");}}

    public static string STAGE_NAME_1077{get{return SHString.To("STAGE_NAME_1077");}}

    public static string STAGE_NAME_1078{get{return SHString.To("STAGE_NAME_1078");}}

    public static string STAGE_NAME_1079{get{return SHString.To("STAGE_NAME_1079");}}

    /// <summary>
    /// Neighbouring getters differ only in their digits. An entry with a mistyped digit in the
    /// literal still compiles but fetches another stage's text, so the identifier and the literal
    /// have to be compared character by character when editing.
    /// </summary>
    public static string STAGE_NAME_1080{get{return SHString.To("STAGE_NAME_1080");}}

    public static string STAGE_NAME_1081{get{return SHString.To("STAGE_NAME_1081");}}

    public static string STAGE_NAME_1082{get{return SHString.To("STAGE_NAME_1082");}}

    public static string STAGE_NAME_1083{get{return SHString.To("STAGE_NAME_1083");}}

    public static string STAGE_NAME_1084{get{return SHString.To("STAGE_NAME_1084");}}

    public static string STAGE_NAME_1085{get{return SHString.To("STAGE_NAME_1085");}}

    public static string STAGE_NAME_1086{get{return SHString.To("STAGE_NAME_1086");}}

    public static string STAGE_NAME_1087{get{return SHString.To("STAGE_NAME_1087");}}

    public static string STAGE_NAME_1088{get{return SHString.To("STAGE_NAME_1088");}}

    public static string STAGE_NAME_1089{get{return SHString.To("STAGE_NAME_1089");}}

    public static string STAGE_NAME_1090{get{return SHString.To("STAGE_NAME_1090");}}

    public static string STAGE_NAME_1091{get{return SHString.To("STAGE_NAME_1091");}}

    public static string STAGE_NAME_1092{get{return SHString.To("STAGE_NAME_1092");}}

    public static string STAGE_NAME_1093{get{return SHString.To("STAGE_NAME_1093");}}

    public static string STAGE_NAME_1094{get{return SHString.To("STAGE_NAME_1094");}}

    public static string STAGE_NAME_1095{get{return SHString.To("STAGE_NAME_1095");}}

    public static string STAGE_NAME_1096{get{return SHString.To("STAGE_NAME_1096");}}

    public static string STAGE_NAME_1097{get{return SHString.To("STAGE_NAME_1097");}}

    public static string STAGE_NAME_1098{get{return SHString.To("STAGE_NAME_1098");}}

    public static string STAGE_NAME_1099{get{return SHString.To("STAGE_NAME_1099");}}

    /// <summary>
    /// All suffixes in this block are four digits long, so crossing from 1099 to 1100 keeps lexical
    /// order and numeric order the same. Sorting the keys as strings lists them in stage order.
    /// </summary>
    public static string STAGE_NAME_1100{get{return SHString.To("STAGE_NAME_1100");}}

    public static string STAGE_NAME_1101{get{return SHString.To("STAGE_NAME_1101");}}

    public static string STAGE_NAME_1102{get{return SHString.To("STAGE_NAME_1102");}}

    public static string STAGE_NAME_1103{get{return SHString.To("STAGE_NAME_1103");}}

    public static string STAGE_NAME_1104{get{return SHString.To("STAGE_NAME_1104");}}

    public static string STAGE_NAME_1105{get{return SHString.To("STAGE_NAME_1105");}}

    public static string STAGE_NAME_1106{get{return SHString.To("STAGE_NAME_1106");}}

    public static string STAGE_NAME_1107{get{return SHString.To("STAGE_NAME_1107");}}

    public static string STAGE_NAME_1108{get{return SHString.To("STAGE_NAME_1108");}}

    public static string STAGE_NAME_1109{get{return SHString.To("STAGE_NAME_1109");}}

    public static string STAGE_NAME_1110{get{return SHString.To("STAGE_NAME_1110");}}

    public static string STAGE_NAME_1111{get{return SHString.To("STAGE_NAME_1111");}}

    public static string STAGE_NAME_1112{get{return SHString.To("STAGE_NAME_1112");}}

    public static string STAGE_NAME_1113{get{return SHString.To("STAGE_NAME_1113");}}

    public static string STAGE_NAME_1114{get{return SHString.To("STAGE_NAME_1114");}}

    public static string STAGE_NAME_1115{get{return SHString.To("STAGE_NAME_1115");}}

    public static string STAGE_NAME_1116{get{return SHString.To("STAGE_NAME_1116");}}

    public static string STAGE_NAME_1117{get{return SHString.To("STAGE_NAME_1117");}}

    public static string STAGE_NAME_1118{get{return SHString.To("STAGE_NAME_1118");}}

    public static string STAGE_NAME_1119{get{return SHString.To("STAGE_NAME_1119");}}

    public static string STAGE_NAME_1120{get{return SHString.To("STAGE_NAME_1120");}}

    public static string STAGE_NAME_1121{get{return SHString.To("STAGE_NAME_1121");}}

    public static string STAGE_NAME_1122{get{return SHString.To("STAGE_NAME_1122");}}

    public static string STAGE_NAME_1123{get{return SHString.To("STAGE_NAME_1123");}}

    public static string STAGE_NAME_1124{get{return SHString.To("STAGE_NAME_1124");}}

    public static string STAGE_NAME_1125{get{return SHString.To("STAGE_NAME_1125");}}

    public static string STAGE_NAME_1126{get{return SHString.To("STAGE_NAME_1126");}}

    public static string STAGE_NAME_1127{get{return SHString.To("STAGE_NAME_1127");}}

    public static string STAGE_NAME_1128{get{return SHString.To("STAGE_NAME_1128");}}

    public static string STAGE_NAME_1129{get{return SHString.To("STAGE_NAME_1129");}}

    public static string STAGE_NAME_1130{get{return SHString.To("STAGE_NAME_1130");}}

    public static string STAGE_NAME_1131{get{return SHString.To("STAGE_NAME_1131");}}

    public static string STAGE_NAME_1132{get{return SHString.To("STAGE_NAME_1132");}}

    public static string STAGE_NAME_1133{get{return SHString.To("STAGE_NAME_1133");}}

    public static string STAGE_NAME_1134{get{return SHString.To("STAGE_NAME_1134");}}

    public static string STAGE_NAME_1135{get{return SHString.To("STAGE_NAME_1135");}}

    public static string STAGE_NAME_1136{get{return SHString.To("STAGE_NAME_1136");}}

    public static string STAGE_NAME_1137{get{return SHString.To("STAGE_NAME_1137");}}

    public static string STAGE_NAME_1138{get{return SHString.To("STAGE_NAME_1138");}}

    public static string STAGE_NAME_1139{get{return SHString.To("STAGE_NAME_1139");}}

    public static string STAGE_NAME_1140{get{return SHString.To("STAGE_NAME_1140");}}

    public static string STAGE_NAME_1141{get{return SHString.To("STAGE_NAME_1141");}}

    public static string STAGE_NAME_1142{get{return SHString.To("STAGE_NAME_1142");}}

    public static string STAGE_NAME_1143{get{return SHString.To("STAGE_NAME_1143");}}

    public static string STAGE_NAME_1144{get{return SHString.To("STAGE_NAME_1144");}}

    public static string STAGE_NAME_1145{get{return SHString.To("STAGE_NAME_1145");}}

    public static string STAGE_NAME_1146{get{return SHString.To("STAGE_NAME_1146");}}

    public static string STAGE_NAME_1147{get{return SHString.To("STAGE_NAME_1147");}}

    public static string STAGE_NAME_1148{get{return SHString.To("STAGE_NAME_1148");}}

    public static string STAGE_NAME_1149{get{return SHString.To("STAGE_NAME_1149");}}

    public static string STAGE_NAME_1150{get{return SHString.To("STAGE_NAME_1150");}}

    public static string STAGE_NAME_1151{get{return SHString.To("STAGE_NAME_1151");}}

    public static string STAGE_NAME_1152{get{return SHString.To("STAGE_NAME_1152");}}

    public static string STAGE_NAME_1153{get{return SHString.To("STAGE_NAME_1153");}}

    public static string STAGE_NAME_1154{get{return SHString.To("STAGE_NAME_1154");}}

    public static string STAGE_NAME_1155{get{return SHString.To("STAGE_NAME_1155");}}

    public static string STAGE_NAME_1156{get{return SHString.To("STAGE_NAME_1156");}}

    public static string STAGE_NAME_1157{get{return SHString.To("STAGE_NAME_1157");}}

    public static string STAGE_NAME_1158{get{return SHString.To("STAGE_NAME_1158");}}

    /// <summary>
    /// None of these getters reads or writes any field, instance or static. Each is reached as
    /// STR.NAME without creating an STR, and the only work done is the single SHString.To call.
    /// </summary>
    public static string STAGE_NAME_1159{get{return SHString.To("STAGE_NAME_1159");}}

    public static string STAGE_NAME_1160{get{return SHString.To("STAGE_NAME_1160");}}

    public static string STAGE_NAME_1161{get{return SHString.To("STAGE_NAME_1161");}}

    public static string STAGE_NAME_1162{get{return SHString.To("STAGE_NAME_1162");}}

    public static string STAGE_NAME_1163{get{return SHString.To("STAGE_NAME_1163");}}

    public static string STAGE_NAME_1164{get{return SHString.To("STAGE_NAME_1164");}}

    public static string STAGE_NAME_1165{get{return SHString.To("STAGE_NAME_1165");}}

    public static string STAGE_NAME_1166{get{return SHString.To("STAGE_NAME_1166");}}

    public static string STAGE_NAME_1167{get{return SHString.To("STAGE_NAME_1167");}}

    public static string STAGE_NAME_1168{get{return SHString.To("STAGE_NAME_1168");}}

    public static string STAGE_NAME_1169{get{return SHString.To("STAGE_NAME_1169");}}

    public static string STAGE_NAME_1170{get{return SHString.To("STAGE_NAME_1170");}}

    public static string STAGE_NAME_1171{get{return SHString.To("STAGE_NAME_1171");}}

    public static string STAGE_NAME_1172{get{return SHString.To("STAGE_NAME_1172");}}

    public static string STAGE_NAME_1173{get{return SHString.To("STAGE_NAME_1173");}}

    public static string STAGE_NAME_1174{get{return SHString.To("STAGE_NAME_1174");}}

    public static string STAGE_NAME_1175{get{return SHString.To("STAGE_NAME_1175");}}

    public static string STAGE_NAME_1176{get{return SHString.To("STAGE_NAME_1176");}}

    public static string STAGE_NAME_1177{get{return SHString.To("STAGE_NAME_1177");}}

    public static string STAGE_NAME_1178{get{return SHString.To("STAGE_NAME_1178");}}

    public static string STAGE_NAME_1179{get{return SHString.To("STAGE_NAME_1179");}}

    public static string STAGE_NAME_1180{get{return SHString.To("STAGE_NAME_1180");}}

    public static string STAGE_NAME_1181{get{return SHString.To("STAGE_NAME_1181");}}

    public static string STAGE_NAME_1182{get{return SHString.To("STAGE_NAME_1182");}}

    public static string STAGE_NAME_1183{get{return SHString.To("STAGE_NAME_1183");}}

    public static string STAGE_NAME_1184{get{return SHString.To("STAGE_NAME_1184");}}

    public static string STAGE_NAME_1185{get{return SHString.To("STAGE_NAME_1185");}}

    public static string STAGE_NAME_1186{get{return SHString.To("STAGE_NAME_1186");}}

    public static string STAGE_NAME_1187{get{return SHString.To("STAGE_NAME_1187");}}

    public static string STAGE_NAME_1188{get{return SHString.To("STAGE_NAME_1188");}}

    public static string STAGE_NAME_1189{get{return SHString.To("STAGE_NAME_1189");}}

    public static string STAGE_NAME_1190{get{return SHString.To("STAGE_NAME_1190");}}

    public static string STAGE_NAME_1191{get{return SHString.To("STAGE_NAME_1191");}}

    public static string STAGE_NAME_1192{get{return SHString.To("STAGE_NAME_1192");}}

    public static string STAGE_NAME_1193{get{return SHString.To("STAGE_NAME_1193");}}

    public static string STAGE_NAME_1194{get{return SHString.To("STAGE_NAME_1194");}}

    public static string STAGE_NAME_1195{get{return SHString.To("STAGE_NAME_1195");}}

    public static string STAGE_NAME_1196{get{return SHString.To("STAGE_NAME_1196");}}

    public static string STAGE_NAME_1197{get{return SHString.To("STAGE_NAME_1197");}}

    public static string STAGE_NAME_1198{get{return SHString.To("STAGE_NAME_1198");}}

    public static string STAGE_NAME_1199{get{return SHString.To("STAGE_NAME_1199");}}

    /// <summary>
    /// STAGE_NAME_1200 closes the name block, and the next property switches to the STAGE_TITLE_
    /// prefix starting at 1001. A name and a title that share a number are two distinct keys
    /// resolved separately. For 1050, STR.STAGE_NAME_1050 looks up "STAGE_NAME_1050" and
    /// STR.STAGE_TITLE_1050 looks up "STAGE_TITLE_1050".
    /// </summary>
    public static string STAGE_NAME_1200{get{return SHString.To("STAGE_NAME_1200");}}

    /// <summary>
    /// Titles and names are independent lookups. Nothing in this class ties a title to a name
    /// beyond the shared number in the two identifiers.
    /// </summary>
    public static string STAGE_TITLE_1001{get{return SHString.To("STAGE_TITLE_1001");}}

    public static string STAGE_TITLE_1002{get{return SHString.To("STAGE_TITLE_1002");}}

    public static string STAGE_TITLE_1003{get{return SHString.To("STAGE_TITLE_1003");}}

    public static string STAGE_TITLE_1004{get{return SHString.To("STAGE_TITLE_1004");}}

    public static string STAGE_TITLE_1005{get{return SHString.To("STAGE_TITLE_1005");}}

    public static string STAGE_TITLE_1006{get{return SHString.To("STAGE_TITLE_1006");}}

    public static string STAGE_TITLE_1007{get{return SHString.To("STAGE_TITLE_1007");}}

    public static string STAGE_TITLE_1008{get{return SHString.To("STAGE_TITLE_1008");}}

    public static string STAGE_TITLE_1009{get{return SHString.To("STAGE_TITLE_1009");}}

    public static string STAGE_TITLE_1010{get{return SHString.To("STAGE_TITLE_1010");}}

    public static string STAGE_TITLE_1011{get{return SHString.To("STAGE_TITLE_1011");}}

    public static string STAGE_TITLE_1012{get{return SHString.To("STAGE_TITLE_1012");}}

    public static string STAGE_TITLE_1013{get{return SHString.To("STAGE_TITLE_1013");}}

    public static string STAGE_TITLE_1014{get{return SHString.To("STAGE_TITLE_1014");}}

    public static string STAGE_TITLE_1015{get{return SHString.To("STAGE_TITLE_1015");}}

    public static string STAGE_TITLE_1016{get{return SHString.To("STAGE_TITLE_1016");}}

    public static string STAGE_TITLE_1017{get{return SHString.To("STAGE_TITLE_1017");}}

    public static string STAGE_TITLE_1018{get{return SHString.To("STAGE_TITLE_1018");}}

    public static string STAGE_TITLE_1019{get{return SHString.To("STAGE_TITLE_1019");}}

    public static string STAGE_TITLE_1020{get{return SHString.To("STAGE_TITLE_1020");}}

    public static string STAGE_TITLE_1021{get{return SHString.To("STAGE_TITLE_1021");}}

    public static string STAGE_TITLE_1022{get{return SHString.To("STAGE_TITLE_1022");}}

    public static string STAGE_TITLE_1023{get{return SHString.To("STAGE_TITLE_1023");}}

    public static string STAGE_TITLE_1024{get{return SHString.To("STAGE_TITLE_1024");}}

    public static string STAGE_TITLE_1025{get{return SHString.To("STAGE_TITLE_1025");}}

    public static string STAGE_TITLE_1026{get{return SHString.To("STAGE_TITLE_1026");}}

    public static string STAGE_TITLE_1027{get{return SHString.To("STAGE_TITLE_1027");}}

    public static string STAGE_TITLE_1028{get{return SHString.To("STAGE_TITLE_1028");}}

    /// <summary>
    /// The title block has no gaps between 1001 and 1079. For any n in that range, the title is
    /// found at STAGE_TITLE_n and its key is "STAGE_TITLE_" followed by n.
    /// </summary>
    public static string STAGE_TITLE_1029{get{return SHString.To("STAGE_TITLE_1029");}}

    public static string STAGE_TITLE_1030{get{return SHString.To("STAGE_TITLE_1030");}}

    public static string STAGE_TITLE_1031{get{return SHString.To("STAGE_TITLE_1031");}}

    public static string STAGE_TITLE_1032{get{return SHString.To("STAGE_TITLE_1032");}}

    public static string STAGE_TITLE_1033{get{return SHString.To("STAGE_TITLE_1033");}}

    public static string STAGE_TITLE_1034{get{return SHString.To("STAGE_TITLE_1034");}}

    public static string STAGE_TITLE_1035{get{return SHString.To("STAGE_TITLE_1035");}}

    public static string STAGE_TITLE_1036{get{return SHString.To("STAGE_TITLE_1036");}}

    public static string STAGE_TITLE_1037{get{return SHString.To("STAGE_TITLE_1037");}}

    public static string STAGE_TITLE_1038{get{return SHString.To("STAGE_TITLE_1038");}}

    public static string STAGE_TITLE_1039{get{return SHString.To("STAGE_TITLE_1039");}}

    public static string STAGE_TITLE_1040{get{return SHString.To("STAGE_TITLE_1040");}}

    public static string STAGE_TITLE_1041{get{return SHString.To("STAGE_TITLE_1041");}}

    public static string STAGE_TITLE_1042{get{return SHString.To("STAGE_TITLE_1042");}}

    public static string STAGE_TITLE_1043{get{return SHString.To("STAGE_TITLE_1043");}}

    public static string STAGE_TITLE_1044{get{return SHString.To("STAGE_TITLE_1044");}}

    public static string STAGE_TITLE_1045{get{return SHString.To("STAGE_TITLE_1045");}}

    public static string STAGE_TITLE_1046{get{return SHString.To("STAGE_TITLE_1046");}}

    public static string STAGE_TITLE_1047{get{return SHString.To("STAGE_TITLE_1047");}}

    public static string STAGE_TITLE_1048{get{return SHString.To("STAGE_TITLE_1048");}}

    public static string STAGE_TITLE_1049{get{return SHString.To("STAGE_TITLE_1049");}}

    public static string STAGE_TITLE_1050{get{return SHString.To("STAGE_TITLE_1050");}}

    public static string STAGE_TITLE_1051{get{return SHString.To("STAGE_TITLE_1051");}}

    public static string STAGE_TITLE_1052{get{return SHString.To("STAGE_TITLE_1052");}}

    public static string STAGE_TITLE_1053{get{return SHString.To("STAGE_TITLE_1053");}}

    /// <summary>
    /// The name block overlaps the title block only for numbers 1012 through 1079. Below 1012 only
    /// a title property exists here, and above 1079 only a name property does.
    /// </summary>
    public static string STAGE_TITLE_1054{get{return SHString.To("STAGE_TITLE_1054");}}

    public static string STAGE_TITLE_1055{get{return SHString.To("STAGE_TITLE_1055");}}

    public static string STAGE_TITLE_1056{get{return SHString.To("STAGE_TITLE_1056");}}

    public static string STAGE_TITLE_1057{get{return SHString.To("STAGE_TITLE_1057");}}

    public static string STAGE_TITLE_1058{get{return SHString.To("STAGE_TITLE_1058");}}

    public static string STAGE_TITLE_1059{get{return SHString.To("STAGE_TITLE_1059");}}

    public static string STAGE_TITLE_1060{get{return SHString.To("STAGE_TITLE_1060");}}

    public static string STAGE_TITLE_1061{get{return SHString.To("STAGE_TITLE_1061");}}

    public static string STAGE_TITLE_1062{get{return SHString.To("STAGE_TITLE_1062");}}

    public static string STAGE_TITLE_1063{get{return SHString.To("STAGE_TITLE_1063");}}

    public static string STAGE_TITLE_1064{get{return SHString.To("STAGE_TITLE_1064");}}

    public static string STAGE_TITLE_1065{get{return SHString.To("STAGE_TITLE_1065");}}

    public static string STAGE_TITLE_1066{get{return SHString.To("STAGE_TITLE_1066");}}

    public static string STAGE_TITLE_1067{get{return SHString.To("STAGE_TITLE_1067");}}

    public static string STAGE_TITLE_1068{get{return SHString.To("STAGE_TITLE_1068");}}

    public static string STAGE_TITLE_1069{get{return SHString.To("STAGE_TITLE_1069");}}

    public static string STAGE_TITLE_1070{get{return SHString.To("STAGE_TITLE_1070");}}

    public static string STAGE_TITLE_1071{get{return SHString.To("STAGE_TITLE_1071");}}

    public static string STAGE_TITLE_1072{get{return SHString.To("STAGE_TITLE_1072");}}

    public static string STAGE_TITLE_1073{get{return SHString.To("STAGE_TITLE_1073");}}

    public static string STAGE_TITLE_1074{get{return SHString.To("STAGE_TITLE_1074");}}

    public static string STAGE_TITLE_1075{get{return SHString.To("STAGE_TITLE_1075");}}

    public static string STAGE_TITLE_1076{get{return SHString.To("STAGE_TITLE_1076");}}

    public static string STAGE_TITLE_1077{get{return SHString.To("STAGE_TITLE_1077");}}

    public static string STAGE_TITLE_1078{get{return SHString.To("STAGE_TITLE_1078");}}

    /// <summary>
    /// STAGE_TITLE_1079 ends the title block. A further title is added below in the same one-line
    /// form, with a literal that matches its property name exactly.
    /// </summary>
    public static string STAGE_TITLE_1079{get{return SHString.To("STAGE_TITLE_1079");}}
}
