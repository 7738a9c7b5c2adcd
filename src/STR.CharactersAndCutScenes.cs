/*
 * Exposes a fixed set of read-only static string properties, grouped by key prefix: UI buttons and
 * popups, cut-scene lines, character names and descriptions, and game-over popup text. Each getter
 * passes a string literal identical to its own property name to SHString.To and returns that
 * call's result unchanged. The class stores no value, so the lookup runs again on every read. No
 * getter depends on another or on any call order. Callers reach every string through a
 * compile-checked property name rather than a raw key, while the literal inside each getter alone
 * decides which key is looked up.
 */
using SH.Utils;
//*****************************************
// 文字列定義クラス
//*****************************************
public partial class STR
{
	/// <summary>
	/// The key literal is written out separately from the property name. Renaming a property
	/// therefore keeps the old key, and callers still get the same text. Editing only the literal
	/// changes the key sent to SHString.To, yet every caller keeps compiling, so a mistyped literal
	/// shows up only at runtime, in whatever SHString.To returns for that key.
	/// </summary>
	public static string SYS_UI_BTN_FREE_REFRESH{ get{ return SHString.To( "SYS_UI_BTN_FREE_REFRESH" ); } }//フリー更新
	public static string SYS_UI_BTN_CASH_REFRESH{ get{ return SHString.To( "SYS_UI_BTN_CASH_REFRESH" ); } }//有料更新
	public static string SYS_UI_POPUP_WEAPONSHOP_SELECT_ITEM{ get{ return SHString.To( "SYS_UI_POPUP_WEAPONSHOP_SELECT_ITEM" ); } }//アイテム選択
	/// <summary>
	/// This property and SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY two lines below carry similar notes,
	/// but they send different keys. Changing the text for one popup leaves the other untouched, so
	/// edits must target the key that popup actually reads.
	/// </summary>
	public static string SYS_UI_POPUP_WEAPONSHOP_EQUIP_EMPTY{ get{ return SHString.To( "SYS_UI_POPUP_WEAPONSHOP_EQUIP_EMPTY" ); } }//アイテムを外す
	public static string SYS_UI_POPUP_CHAR_INFO_EQUIP_INFO{ get{ return SHString.To( "SYS_UI_POPUP_CHAR_INFO_EQUIP_INFO" ); } }//装備情報
	public static string SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY{ get{ return SHString.To( "SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY" ); } }//装備を外す
	/// <summary>
	/// The keys in this group are spelled with BNT, and the getter passes the literal unchanged.
	/// Whatever SHString.To resolves must use exactly this spelling; a key written with BTN would
	/// be a different key.
	/// </summary>
	public static string SYS_UI_BNT_CANCEL{ get{ return SHString.To( "SYS_UI_BNT_CANCEL" ); } }//キャンセル
	public static string SYS_UI_BNT_SHOW_ADS{ get{ return SHString.To( "SYS_UI_BNT_SHOW_ADS" ); } }//広告みせる
	public static string SYS_UI_BNT_EXPERIENCE{ get{ return SHString.To( "SYS_UI_BNT_EXPERIENCE" ); } }//体験版へ
	public static string SYS_UI_BNT_BUY{ get{ return SHString.To( "SYS_UI_BNT_BUY" ); } }//購入へ
	public static string SYS_UI_BNT_CHANGE{ get{ return SHString.To( "SYS_UI_BNT_CHANGE" ); } }//切り替える
	/// <summary>
	/// The trailing notes on these lines are ordinary comments that the compiler ignores. The text
	/// a caller receives comes only from SHString.To for the key, so editing a note changes nothing
	/// at runtime.
	/// </summary>
	public static string SYS_UI_POPUP_CHAR_CASH_BUY{ get{ return SHString.To( "SYS_UI_POPUP_CHAR_CASH_BUY" ); } }//購入（キャラクター）
	/// <summary>
	/// Cut-scene keys carry two numbers, and the properties do not form a full grid. Groups 3, 5,
	/// 6, 7 and 13 have only _0, while group 8 runs from _0 to _6. Any caller that builds a
	/// sequence of these lines has to list the existing properties explicitly. For example, reading
	/// STR.CUT_SCENE_TEXT_8_3 calls SHString.To("CUT_SCENE_TEXT_8_3") and returns its result.
	/// </summary>
	public static string CUT_SCENE_TEXT_1_0{ get{ return SHString.To( "CUT_SCENE_TEXT_1_0" ); } }// だ・・誰か・・・助けて・・・・・・
	public static string CUT_SCENE_TEXT_1_1{ get{ return SHString.To( "CUT_SCENE_TEXT_1_1" ); } }// 分かった・・負けないで
	public static string CUT_SCENE_TEXT_2_0{ get{ return SHString.To( "CUT_SCENE_TEXT_2_0" ); } }// １・２・３・・・・・・分かった・・
	public static string CUT_SCENE_TEXT_2_1{ get{ return SHString.To( "CUT_SCENE_TEXT_2_1" ); } }// あなた達に聞きます・・
	public static string CUT_SCENE_TEXT_3_0{ get{ return SHString.To( "CUT_SCENE_TEXT_3_0" ); } }// このおんな・・人間でしょうか・・
	public static string CUT_SCENE_TEXT_4_0{ get{ return SHString.To( "CUT_SCENE_TEXT_4_0" ); } }// あなたは・・というか人間にも・・・
	public static string CUT_SCENE_TEXT_4_1{ get{ return SHString.To( "CUT_SCENE_TEXT_4_1" ); } }//善人の人間がいますし、悪いフェアリーもいますよ
	public static string CUT_SCENE_TEXT_5_0{ get{ return SHString.To( "CUT_SCENE_TEXT_5_0" ); } }// しかし、動物などではない高度な知能、特に言葉を理解なのでフェアリーじゃないかな
	public static string CUT_SCENE_TEXT_6_0{ get{ return SHString.To( "CUT_SCENE_TEXT_6_0" ); } }// それではフェアリーに・・
	public static string CUT_SCENE_TEXT_7_0{ get{ return SHString.To( "CUT_SCENE_TEXT_7_0" ); } }// えー・・・
	/// <summary>
	/// This entry has no trailing note but behaves like its neighbours: one call to SHString.To
	/// with its own key on each read.
	/// </summary>
	public static string CUT_SCENE_TEXT_8_0{ get{ return SHString.To( "CUT_SCENE_TEXT_8_0" ); } }
	public static string CUT_SCENE_TEXT_8_1{ get{ return SHString.To( "CUT_SCENE_TEXT_8_1" ); } }// 分かりました・・・
	public static string CUT_SCENE_TEXT_8_2{ get{ return SHString.To( "CUT_SCENE_TEXT_8_2" ); } }// だ・・私はフェアリーです
	public static string CUT_SCENE_TEXT_8_3{ get{ return SHString.To( "CUT_SCENE_TEXT_8_3" ); } }//ありがとう御座います、助かりました
	public static string CUT_SCENE_TEXT_8_4{ get{ return SHString.To( "CUT_SCENE_TEXT_8_4" ); } }//直ぐ助けるから、もう少しだけ頑張って！
	public static string CUT_SCENE_TEXT_8_5{ get{ return SHString.To( "CUT_SCENE_TEXT_8_5" ); } }// ・・なぜお前が・・・
	public static string CUT_SCENE_TEXT_8_6{ get{ return SHString.To( "CUT_SCENE_TEXT_8_6" ); } }// それはもちろん・・・・・
	/// <summary>
	/// The numbering continues without a break from 9 to 13. Groups 9, 10 and 11 each have exactly
	/// _0 and _1, while 12 and 13 have only _0.
	/// </summary>
	public static string CUT_SCENE_TEXT_9_0{ get{ return SHString.To( "CUT_SCENE_TEXT_9_0" ); } }// すとーーーーーーん・・・
	public static string CUT_SCENE_TEXT_9_1{ get{ return SHString.To( "CUT_SCENE_TEXT_9_1" ); } }// フェアリーにも一人ぐらいはお前みたいのがいると知った
	public static string CUT_SCENE_TEXT_10_0{ get{ return SHString.To( "CUT_SCENE_TEXT_10_0" ); } }// やはりそうでしたか・・
	public static string CUT_SCENE_TEXT_10_1{ get{ return SHString.To( "CUT_SCENE_TEXT_10_1" ); } }//一人じゃないよ
	public static string CUT_SCENE_TEXT_11_0{ get{ return SHString.To( "CUT_SCENE_TEXT_11_0" ); } }//しかしこんな時を狙ったのかのようなタイミングで・・・
	public static string CUT_SCENE_TEXT_11_1{ get{ return SHString.To( "CUT_SCENE_TEXT_11_1" ); } }// ・・私は目的がある・・それを手伝ってほしい
	public static string CUT_SCENE_TEXT_12_0{ get{ return SHString.To( "CUT_SCENE_TEXT_12_0" ); } }//きゅ・・急な話だね（・・こいつ本性出た？）
	public static string CUT_SCENE_TEXT_13_0{ get{ return SHString.To( "CUT_SCENE_TEXT_13_0" ); } }// これからとる場所は・・・魔王城
	/// <summary>
	/// The SPLEVEL name properties are numbered 1 to 65 with no gaps. Several trailing notes
	/// repeat, for example 11 and 13, or 21 and 35. Each property still sends its own distinct key,
	/// so they are separate lookups, and changing one entry's text does not affect the others.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_NAME_1{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_1" ); } }// ピンク　
	public static string DATA_CHA_SPLEVEL_NAME_2{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_2" ); } }// フェアリー_グリーン
	public static string DATA_CHA_SPLEVEL_NAME_3{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_3" ); } }// _オレンジ
	public static string DATA_CHA_SPLEVEL_NAME_4{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_4" ); } }//　風騎士
	public static string DATA_CHA_SPLEVEL_NAME_5{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_5" ); } }//プリン
	public static string DATA_CHA_SPLEVEL_NAME_6{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_6" ); } }//水撲水
	public static string DATA_CHA_SPLEVEL_NAME_7{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_7" ); } }//植物
	public static string DATA_CHA_SPLEVEL_NAME_8{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_8" ); } }//羊、トリプル
	public static string DATA_CHA_SPLEVEL_NAME_9{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_9" ); } }//カンフー
	public static string DATA_CHA_SPLEVEL_NAME_10{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_10" ); } }//エイリアン
	public static string DATA_CHA_SPLEVEL_NAME_11{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_11" ); } }//海
	public static string DATA_CHA_SPLEVEL_NAME_12{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_12" ); } }//ソロ、秘密
	public static string DATA_CHA_SPLEVEL_NAME_13{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_13" ); } }//海
	public static string DATA_CHA_SPLEVEL_NAME_14{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_14" ); } }//氷
	public static string DATA_CHA_SPLEVEL_NAME_15{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_15" ); } }//スパース
	public static string DATA_CHA_SPLEVEL_NAME_16{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_16" ); } }//ウンディーネ
	public static string DATA_CHA_SPLEVEL_NAME_17{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_17" ); } }//植物人
	public static string DATA_CHA_SPLEVEL_NAME_18{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_18" ); } }//羊脚
	public static string DATA_CHA_SPLEVEL_NAME_19{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_19" ); } }//美脚
	public static string DATA_CHA_SPLEVEL_NAME_20{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_20" ); } }//エル
	public static string DATA_CHA_SPLEVEL_NAME_21{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_21" ); } }//妖精王
	public static string DATA_CHA_SPLEVEL_NAME_22{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_22" ); } }//レディ
	public static string DATA_CHA_SPLEVEL_NAME_23{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_23" ); } }//グレー
	public static string DATA_CHA_SPLEVEL_NAME_24{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_24" ); } }//○種族
	public static string DATA_CHA_SPLEVEL_NAME_25{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_25" ); } }//妖精ブラック
	public static string DATA_CHA_SPLEVEL_NAME_26{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_26" ); } }//妖精
	public static string DATA_CHA_SPLEVEL_NAME_27{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_27" ); } }//エン
	public static string DATA_CHA_SPLEVEL_NAME_28{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_28" ); } }//ウム
	public static string DATA_CHA_SPLEVEL_NAME_29{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_29" ); } }//アス
	public static string DATA_CHA_SPLEVEL_NAME_30{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_30" ); } }//クルト
	public static string DATA_CHA_SPLEVEL_NAME_31{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_31" ); } }//イン
	/// <summary>
	/// The notes on 32, 33 and 34 recur on 47, 48 and 49, but the keys differ by number. A caller
	/// holding one of these properties gets only the text stored under that exact key.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_NAME_32{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_32" ); } }//禁単語1
	public static string DATA_CHA_SPLEVEL_NAME_33{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_33" ); } }//禁単語2
	public static string DATA_CHA_SPLEVEL_NAME_34{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_34" ); } }//不清単語
	public static string DATA_CHA_SPLEVEL_NAME_35{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_35" ); } }//妖精王
	public static string DATA_CHA_SPLEVEL_NAME_36{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_36" ); } }//妖精レディ
	public static string DATA_CHA_SPLEVEL_NAME_37{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_37" ); } }//ハルピーレディー
	public static string DATA_CHA_SPLEVEL_NAME_38{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_38" ); } }//妹属王
	public static string DATA_CHA_SPLEVEL_NAME_39{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_39" ); } }//妹属レディ
	public static string DATA_CHA_SPLEVEL_NAME_40{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_40" ); } }//ハルピーレディ
	public static string DATA_CHA_SPLEVEL_NAME_41{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_41" ); } }//アナウンサー
	public static string DATA_CHA_SPLEVEL_NAME_42{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_42" ); } }//アムバーナー
	/// <summary>
	/// Entries 43, 44 and 45 share one note, yet each reads a separate key, so the three can return
	/// different strings.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_NAME_43{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_43" ); } }//誰
	public static string DATA_CHA_SPLEVEL_NAME_44{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_44" ); } }//誰
	public static string DATA_CHA_SPLEVEL_NAME_45{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_45" ); } }//誰
	public static string DATA_CHA_SPLEVEL_NAME_46{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_46" ); } }//ワンダラ
	public static string DATA_CHA_SPLEVEL_NAME_47{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_47" ); } }//禁単語1
	public static string DATA_CHA_SPLEVEL_NAME_48{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_48" ); } }//禁単語2
	public static string DATA_CHA_SPLEVEL_NAME_49{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_49" ); } }//不清単語
	public static string DATA_CHA_SPLEVEL_NAME_50{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_50" ); } }//水王
	public static string DATA_CHA_SPLEVEL_NAME_51{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_51" ); } }//海前王
	/// <summary>
	/// Entries 52 to 54, and 60 to 62 further down, have no trailing note. They work exactly like
	/// the rest: one lookup of their own key on each read.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_NAME_52{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_52" ); } }
	public static string DATA_CHA_SPLEVEL_NAME_53{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_53" ); } }
	public static string DATA_CHA_SPLEVEL_NAME_54{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_54" ); } }
	public static string DATA_CHA_SPLEVEL_NAME_55{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_55" ); } }//悪妖精王
	public static string DATA_CHA_SPLEVEL_NAME_56{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_56" ); } }//悪妖精レディ
	public static string DATA_CHA_SPLEVEL_NAME_57{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_57" ); } }//ハイルピーレディ
	public static string DATA_CHA_SPLEVEL_NAME_58{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_58" ); } }//悪水王
	public static string DATA_CHA_SPLEVEL_NAME_59{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_59" ); } }//悪海前王
	public static string DATA_CHA_SPLEVEL_NAME_60{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_60" ); } }
	public static string DATA_CHA_SPLEVEL_NAME_61{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_61" ); } }
	public static string DATA_CHA_SPLEVEL_NAME_62{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_62" ); } }
	/// <summary>
	/// The notes on 63, 64 and 65 resemble those on 55, 56 and 57, but the keys are distinct.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_NAME_63{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_63" ); } }//悪妖精王
	public static string DATA_CHA_SPLEVEL_NAME_64{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_64" ); } }//悪妖精レディ
	public static string DATA_CHA_SPLEVEL_NAME_65{ get{ return SHString.To( "DATA_CHA_SPLEVEL_NAME_65" ); } }//ハリーピーレディ
	/// <summary>
	/// The SPLEVEL comment properties also run from 1 to 65 with no gaps, the same range as the
	/// SPLEVEL name properties above. A caller pairing a name with a comment by number finds a
	/// property on both sides for every value from 1 to 65.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_COMMENT_1{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_1" ); } }//と明るいヒロインのハイエルフ
	public static string DATA_CHA_SPLEVEL_COMMENT_2{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_2" ); } }//く照れ屋で真面目な文系ハイエルフ
	public static string DATA_CHA_SPLEVEL_COMMENT_3{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_3" ); } }//に四葉シロツメクサ
	public static string DATA_CHA_SPLEVEL_COMMENT_4{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_4" ); } }//／風騎士（かぜきし）のサポータ
	public static string DATA_CHA_SPLEVEL_COMMENT_5{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_5" ); } }//を超える可能性がある風騎士の家系。
	public static string DATA_CHA_SPLEVEL_COMMENT_6{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_6" ); } }//ｺｲﾂは水＋うさぎ。能力も水特化
	public static string DATA_CHA_SPLEVEL_COMMENT_7{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_7" ); } }//／自然の力を借る
	public static string DATA_CHA_SPLEVEL_COMMENT_8{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_8" ); } }//／羊召喚がロットから持つ、短間困難の時も歩いてゆく
	public static string DATA_CHA_SPLEVEL_COMMENT_9{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_9" ); } }//っ～ハウとカル（水S、地S）【カルだけ看板】
	public static string DATA_CHA_SPLEVEL_COMMENT_10{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_10" ); } }//って来てる？のエイリアン（地妥）
	public static string DATA_CHA_SPLEVEL_COMMENT_11{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_11" ); } }//と好奇心旺盛の文系ちゃん、暗号とか興味ある
	public static string DATA_CHA_SPLEVEL_COMMENT_12{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_12" ); } }//と意志力の強い理系ちゃん、変わった迷信はいっぱい信じてる
	public static string DATA_CHA_SPLEVEL_COMMENT_13{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_13" ); } }//／海と大地をこよなく愛す保父さん
	public static string DATA_CHA_SPLEVEL_COMMENT_14{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_14" ); } }//／水＋氷の混合攻撃が得意のフェアリー
	public static string DATA_CHA_SPLEVEL_COMMENT_15{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_15" ); } }//／スパース専用の盾を使いこなせる屈指の実力者
	public static string DATA_CHA_SPLEVEL_COMMENT_16{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_16" ); } }//／る、アイツは元気だろうか。達者でやれよ
	public static string DATA_CHA_SPLEVEL_COMMENT_17{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_17" ); } }//。で初舞台。海賊団？知らんよ
	public static string DATA_CHA_SPLEVEL_COMMENT_18{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_18" ); } }//だから、羊脚アタックの継続時間が3倍
	public static string DATA_CHA_SPLEVEL_COMMENT_19{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_19" ); } }//／※カルが元もと使う個性のおもしろフェアリーのエル
	public static string DATA_CHA_SPLEVEL_COMMENT_20{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_20" ); } }//もらってきたけど少しは使える筈よ
	public static string DATA_CHA_SPLEVEL_COMMENT_21{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_21" ); } }//、能力は全てが厳選に決定された高水準
	public static string DATA_CHA_SPLEVEL_COMMENT_22{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_22" ); } }//は冷血表現的な大人の女でキレちゃんさえ近づけないほど
	public static string DATA_CHA_SPLEVEL_COMMENT_23{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_23" ); } }//／読み取り専用☆プロフィールに記念しましょう！
	/// <summary>
	/// From 24 to 54, only 26 carries a trailing note. Like the rest, these getters return whatever
	/// SHString.To yields for their key, whatever the note says.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_COMMENT_24{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_24" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_25{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_25" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_26{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_26" ); } }//的近接敵を壁にしつつ撃つ妖魔術系
	public static string DATA_CHA_SPLEVEL_COMMENT_27{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_27" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_28{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_28" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_29{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_29" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_30{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_30" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_31{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_31" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_32{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_32" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_33{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_33" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_34{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_34" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_35{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_35" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_36{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_36" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_37{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_37" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_38{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_38" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_39{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_39" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_40{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_40" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_41{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_41" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_42{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_42" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_43{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_43" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_44{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_44" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_45{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_45" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_46{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_46" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_47{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_47" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_48{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_48" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_49{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_49" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_50{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_50" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_51{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_51" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_52{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_52" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_53{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_53" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_54{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_54" ); } }
	/// <summary>
	/// The notes resume from 55, while 60, 62, 64 and 65 stay without one. Pairing by number with
	/// the name group is still possible, because both groups define every number up to 65.
	/// </summary>
	public static string DATA_CHA_SPLEVEL_COMMENT_55{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_55" ); } }//による、自然が求める暴力を情け容赦なく行使する
	public static string DATA_CHA_SPLEVEL_COMMENT_56{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_56" ); } }//的強大な妖魔術を使うくせ者。単純近接の弱点を補う。
	public static string DATA_CHA_SPLEVEL_COMMENT_57{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_57" ); } }//が扱う攻撃補助で危機の動きを封じる
	public static string DATA_CHA_SPLEVEL_COMMENT_58{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_58" ); } }//と速度に優れる直情壁術系を見つけた
	public static string DATA_CHA_SPLEVEL_COMMENT_59{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_59" ); } }//を極めた選ばれし地の能力を有したフェアリー
	public static string DATA_CHA_SPLEVEL_COMMENT_60{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_60" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_61{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_61" ); } }//な光速攻撃で味方をサポートできる滅速遠療系
	public static string DATA_CHA_SPLEVEL_COMMENT_62{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_62" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_63{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_63" ); } }//の能力と遵守妖魔術で強力な補助
	public static string DATA_CHA_SPLEVEL_COMMENT_64{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_64" ); } }
	public static string DATA_CHA_SPLEVEL_COMMENT_65{ get{ return SHString.To( "DATA_CHA_SPLEVEL_COMMENT_65" ); } }
	/// <summary>
	/// The NORLEVEL name properties run from 1 to 8, a separate numbering from the SPLEVEL group.
	/// NORLEVEL_NAME_1 and SPLEVEL_NAME_1 send different keys and are unrelated lookups.
	/// </summary>
	public static string DATA_CHA_NORLEVEL_NAME_1{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_1" ); } }//妖精ピンキー
	public static string DATA_CHA_NORLEVEL_NAME_2{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_2" ); } }//妖精プリモプリン
	public static string DATA_CHA_NORLEVEL_NAME_3{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_3" ); } }//妖精ウスタリス
	public static string DATA_CHA_NORLEVEL_NAME_4{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_4" ); } }//妖精ミラミラ
	public static string DATA_CHA_NORLEVEL_NAME_5{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_5" ); } }//妖精ムサシ
	public static string DATA_CHA_NORLEVEL_NAME_6{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_6" ); } }//妖精クルル
	public static string DATA_CHA_NORLEVEL_NAME_7{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_7" ); } }//妖精ミリオン
	public static string DATA_CHA_NORLEVEL_NAME_8{ get{ return SHString.To( "DATA_CHA_NORLEVEL_NAME_8" ); } }//悪妖精ショボくれ狸
	/// <summary>
	/// The NORLEVEL comment properties run from 1 to 8, matching the NORLEVEL name range one for
	/// one. A caller indexing both groups by the same number finds a property on each side for
	/// every value from 1 to 8.
	/// </summary>
	public static string DATA_CHA_NORLEVEL_COMMENT_1{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_1" ); } }//将来は冒険家を目指す妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_2{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_2" ); } }//自称プリンセスのめちゃくちゃ元気な妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_3{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_3" ); } }//大人しいけどインドア派きままな妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_4{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_4" ); } }//勝気だけど緩いところもある妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_5{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_5" ); } }//ムキムキマッチョなわんぱくオトコノコ妖精の男の子
	public static string DATA_CHA_NORLEVEL_COMMENT_6{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_6" ); } }//まっすぐで元気爆発な妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_7{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_7" ); } }//温和で妖精の女の子
	public static string DATA_CHA_NORLEVEL_COMMENT_8{ get{ return SHString.To( "DATA_CHA_NORLEVEL_COMMENT_8" ); } }//落ち着きがあり優雅な悪妖精の狸
	/// <summary>
	/// POPUP_BOSS_WARNING has no trailing note. The game-over properties that follow each send
	/// their own key, so the five options on that popup can be re-texted independently.
	/// </summary>
	public static string POPUP_BOSS_WARNING{ get{ return SHString.To( "POPUP_BOSS_WARNING" ); } }
	public static string POPUP_GAMEOVER_TEXT{ get{ return SHString.To( "POPUP_GAMEOVER_TEXT" ); } }//妖力を回復して続ける?
	/// <summary>
	/// POPUP_GAMEOVER_FREE and POPUP_GAMEOVER_ADS, like the two _BUFF entries after them, are
	/// separate keys. Any numbers or names inside their notes are not used by the code; only the
	/// key string reaches SHString.To.
	/// </summary>
	public static string POPUP_GAMEOVER_FREE{ get{ return SHString.To( "POPUP_GAMEOVER_FREE" ); } }//広告をみて最後にやられた「妖精クルル」の妖力を最大回復する
	public static string POPUP_GAMEOVER_ADS{ get{ return SHString.To( "POPUP_GAMEOVER_ADS" ); } }//広告をみて全ての「妖精」の妖力を最大回復する
	public static string POPUP_GAMEOVER_FREE_BUFF{ get{ return SHString.To( "POPUP_GAMEOVER_FREE_BUFF" ); } }//妖精ぼうにSを使って最後にやられた「妖精クルル」の妖力を30%回復する
	public static string POPUP_GAMEOVER_CASH_BUFF{ get{ return SHString.To( "POPUP_GAMEOVER_CASH_BUFF" ); } }//妖精ぼうに10に使って戦場にいる全ての「妖精」の妖力を30%回復する
	/// <summary>
	/// Since no getter caches its result, a caller that copies one of these strings into a field
	/// keeps the value from that moment. Reading the property again calls SHString.To once more and
	/// returns whatever it gives at that time.
	/// </summary>
	public static string SYS_UI_BTN_BACK_TO_TOP{ get{ return SHString.To( "SYS_UI_BTN_BACK_TO_TOP" ); } }//タイトルへ戻る
	/// <summary>
	/// TXT_PINK_FAIRY follows the same pattern as every other property here: a fixed key identical
	/// to the property name, resolved through SHString.To on each read.
	/// </summary>
	public static string TXT_PINK_FAIRY{ get{ return SHString.To( "TXT_PINK_FAIRY" ); } }//ピンク妖精
}
