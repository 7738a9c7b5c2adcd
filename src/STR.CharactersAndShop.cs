public partial class STR
{
	/// <summary>
	/// Exposes read-only static string properties on the partial class STR, each of which forwards
	/// one fixed key to SHString.To and returns whatever that call gives back. Every getter passes
	/// a string literal spelled exactly like its property name, so reading STR.X yields
	/// SHString.To("X"). This part of the class holds no fields or setters, so no value is stored
	/// here, and each read makes a fresh call whose result depends only on SHString.To at that
	/// moment. Members are grouped by key prefix: tips, shop tiles, currency images, coupon and
	/// login popups, character point texts, upgrade popups, bonus stages and stage names.
	/// </summary>
	public static string SYS_UI_TIP_TITLE_0 { get { return SHString.To("SYS_UI_TIP_TITLE_0"); } }
	/// <summary>
	/// The keys are literals rather than nameof expressions, so renaming a property leaves its key
	/// unchanged, and editing a literal changes the key without renaming the property. Both must be
	/// kept in step by hand for the one-to-one naming across this file to hold.
	/// </summary>
	public static string SYS_UI_TIP_TITLE_1 { get { return SHString.To("SYS_UI_TIP_TITLE_1"); } }
	public static string SYS_UI_TIP_TITLE_2 { get { return SHString.To("SYS_UI_TIP_TITLE_2"); } }
	public static string SYS_UI_TIP_TITLE_3 { get { return SHString.To("SYS_UI_TIP_TITLE_3"); } }
	/// <summary>
	/// This member sits among the tip titles and contents but follows its own TXT_ prefix. Its
	/// literal must match the key exactly as spelled, because no lookup here tolerates a different
	/// spelling.
	/// </summary>
	public static string TXT_SHOW_OPENNING { get { return SHString.To("TXT_SHOW_OPENNING"); } }
	/// <summary>
	/// The tip contents are numbered 0 to 3 to line up with SYS_UI_TIP_TITLE_0 through _3. Only
	/// contents 2 and 3 have sub-keys in this file; contents 0 and 1 have a single key each.
	/// </summary>
	public static string SYS_UI_TIP_CONTENT_0 { get { return SHString.To("SYS_UI_TIP_CONTENT_0"); } }
	public static string SYS_UI_TIP_CONTENT_1 { get { return SHString.To("SYS_UI_TIP_CONTENT_1"); } }
	public static string SYS_UI_TIP_CONTENT_2 { get { return SHString.To("SYS_UI_TIP_CONTENT_2"); } }
	public static string SYS_UI_TIP_CONTENT_3 { get { return SHString.To("SYS_UI_TIP_CONTENT_3"); } }
	/// <summary>
	/// Content 2 has five sub-keys, suffixed _2_0 to _2_4. For example, sub-entry 4 of tip 2 is
	/// read as SYS_UI_TIP_CONTENT_2_4, which passes "SYS_UI_TIP_CONTENT_2_4" to SHString.To.
	/// </summary>
	public static string SYS_UI_TIP_CONTENT_2_0 { get { return SHString.To("SYS_UI_TIP_CONTENT_2_0"); } }
	public static string SYS_UI_TIP_CONTENT_2_1 { get { return SHString.To("SYS_UI_TIP_CONTENT_2_1"); } }
	public static string SYS_UI_TIP_CONTENT_2_2 { get { return SHString.To("SYS_UI_TIP_CONTENT_2_2"); } }
	public static string SYS_UI_TIP_CONTENT_2_3 { get { return SHString.To("SYS_UI_TIP_CONTENT_2_3"); } }
	public static string SYS_UI_TIP_CONTENT_2_4 { get { return SHString.To("SYS_UI_TIP_CONTENT_2_4"); } }
	/// <summary>
	/// Content 3 has three sub-keys, _3_0 to _3_2. There is no _3_3 member, so code that walks the
	/// sub-entries of tip 3 must stop at index 2 when using STR.
	/// </summary>
	public static string SYS_UI_TIP_CONTENT_3_0 { get { return SHString.To("SYS_UI_TIP_CONTENT_3_0"); } }
	public static string SYS_UI_TIP_CONTENT_3_1 { get { return SHString.To("SYS_UI_TIP_CONTENT_3_1"); } }
	public static string SYS_UI_TIP_CONTENT_3_2 { get { return SHString.To("SYS_UI_TIP_CONTENT_3_2"); } }
	public static string SYS_UI_INFO_PRODUCTION { get { return SHString.To("SYS_UI_INFO_PRODUCTION"); } }
	/// <summary>
	/// This property returns the result of SHString.To called again on every access. A caller that
	/// reads it several times in one frame or loop repeats that call each time.
	/// </summary>
	public static string POPUP_PUSH_GIFT { get { return SHString.To("POPUP_PUSH_GIFT"); } }
	/// <summary>
	/// The shop package members for packages 1 to 5 are grouped by kind, with all tags first, then
	/// titles, then texts. Package 3's strings are therefore SHOP_PACKAGE_3_TAG,
	/// SHOP_PACKAGE_3_TITLE and SHOP_PACKAGE_3_TEXT. There is no indexed accessor, so code holding
	/// a package number must select the member by name or build the key string itself.
	/// </summary>
	public static string SHOP_PACKAGE_1_TAG { get { return SHString.To("SHOP_PACKAGE_1_TAG"); } }
	public static string SHOP_PACKAGE_2_TAG { get { return SHString.To("SHOP_PACKAGE_2_TAG"); } }
	public static string SHOP_PACKAGE_3_TAG { get { return SHString.To("SHOP_PACKAGE_3_TAG"); } }
	public static string SHOP_PACKAGE_4_TAG { get { return SHString.To("SHOP_PACKAGE_4_TAG"); } }
	public static string SHOP_PACKAGE_5_TAG { get { return SHString.To("SHOP_PACKAGE_5_TAG"); } }
	/// <summary>
	/// Titles follow the same 1 to 5 numbering as the tags above. A given package number picks the
	/// matching tag, title and text by suffix.
	/// </summary>
	public static string SHOP_PACKAGE_1_TITLE { get { return SHString.To("SHOP_PACKAGE_1_TITLE"); } }
	public static string SHOP_PACKAGE_2_TITLE { get { return SHString.To("SHOP_PACKAGE_2_TITLE"); } }
	public static string SHOP_PACKAGE_3_TITLE { get { return SHString.To("SHOP_PACKAGE_3_TITLE"); } }
	public static string SHOP_PACKAGE_4_TITLE { get { return SHString.To("SHOP_PACKAGE_4_TITLE"); } }
	public static string SHOP_PACKAGE_5_TITLE { get { return SHString.To("SHOP_PACKAGE_5_TITLE"); } }
	public static string SHOP_PACKAGE_1_TEXT { get { return SHString.To("SHOP_PACKAGE_1_TEXT"); } }
	public static string SHOP_PACKAGE_2_TEXT { get { return SHString.To("SHOP_PACKAGE_2_TEXT"); } }
	public static string SHOP_PACKAGE_3_TEXT { get { return SHString.To("SHOP_PACKAGE_3_TEXT"); } }
	public static string SHOP_PACKAGE_4_TEXT { get { return SHString.To("SHOP_PACKAGE_4_TEXT"); } }
	public static string SHOP_PACKAGE_5_TEXT { get { return SHString.To("SHOP_PACKAGE_5_TEXT"); } }
	/// <summary>
	/// The gem shop entries repeat the package pattern for gems 1 to 5: five tags, five titles and
	/// five texts, fifteen properties in total.
	/// </summary>
	public static string SHOP_GEM_1_TAG { get { return SHString.To("SHOP_GEM_1_TAG"); } }
	public static string SHOP_GEM_2_TAG { get { return SHString.To("SHOP_GEM_2_TAG"); } }
	public static string SHOP_GEM_3_TAG { get { return SHString.To("SHOP_GEM_3_TAG"); } }
	public static string SHOP_GEM_4_TAG { get { return SHString.To("SHOP_GEM_4_TAG"); } }
	public static string SHOP_GEM_5_TAG { get { return SHString.To("SHOP_GEM_5_TAG"); } }
	public static string SHOP_GEM_1_TITLE { get { return SHString.To("SHOP_GEM_1_TITLE"); } }
	public static string SHOP_GEM_2_TITLE { get { return SHString.To("SHOP_GEM_2_TITLE"); } }
	public static string SHOP_GEM_3_TITLE { get { return SHString.To("SHOP_GEM_3_TITLE"); } }
	public static string SHOP_GEM_4_TITLE { get { return SHString.To("SHOP_GEM_4_TITLE"); } }
	public static string SHOP_GEM_5_TITLE { get { return SHString.To("SHOP_GEM_5_TITLE"); } }
	public static string SHOP_GEM_1_TEXT { get { return SHString.To("SHOP_GEM_1_TEXT"); } }
	public static string SHOP_GEM_2_TEXT { get { return SHString.To("SHOP_GEM_2_TEXT"); } }
	public static string SHOP_GEM_3_TEXT { get { return SHString.To("SHOP_GEM_3_TEXT"); } }
	public static string SHOP_GEM_4_TEXT { get { return SHString.To("SHOP_GEM_4_TEXT"); } }
	public static string SHOP_GEM_5_TEXT { get { return SHString.To("SHOP_GEM_5_TEXT"); } }
	/// <summary>
	/// The gold shop has only three entries, so nine properties cover its tags, titles and texts.
	/// No SHOP_GOLD_4 member exists here, and a fourth gold item cannot be reached through STR
	/// without adding one.
	/// </summary>
	public static string SHOP_GOLD_1_TAG { get { return SHString.To("SHOP_GOLD_1_TAG"); } }
	public static string SHOP_GOLD_2_TAG { get { return SHString.To("SHOP_GOLD_2_TAG"); } }
	public static string SHOP_GOLD_3_TAG { get { return SHString.To("SHOP_GOLD_3_TAG"); } }
	public static string SHOP_GOLD_1_TITLE { get { return SHString.To("SHOP_GOLD_1_TITLE"); } }
	public static string SHOP_GOLD_2_TITLE { get { return SHString.To("SHOP_GOLD_2_TITLE"); } }
	public static string SHOP_GOLD_3_TITLE { get { return SHString.To("SHOP_GOLD_3_TITLE"); } }
	public static string SHOP_GOLD_1_TEXT { get { return SHString.To("SHOP_GOLD_1_TEXT"); } }
	public static string SHOP_GOLD_2_TEXT { get { return SHString.To("SHOP_GOLD_2_TEXT"); } }
	public static string SHOP_GOLD_3_TEXT { get { return SHString.To("SHOP_GOLD_3_TEXT"); } }
	/// <summary>
	/// A single key serves this access-terms popup. The literal must match the key that SHString.To
	/// is asked for, character for character.
	/// </summary>
	public static string POPUP_ACCESS_TERMS_GLOBAL { get { return SHString.To("POPUP_ACCESS_TERMS_GLOBAL"); } }
	/// <summary>
	/// This is one of several standalone keys between the shop groups. Like every member here, it
	/// has a getter only, so callers cannot assign a replacement value through STR.
	/// </summary>
	public static string SYS_SHOP_REFRESH { get { return SHString.To("SYS_SHOP_REFRESH"); } }
	public static string POPUP_AD_FAIL_BUFF { get { return SHString.To("POPUP_AD_FAIL_BUFF"); } }
	public static string POPUP_NOT_READY_SHOP { get { return SHString.To("POPUP_NOT_READY_SHOP"); } }
	/// <summary>
	/// Each currency image key ends in a three-letter ISO 4217 code, and ten codes are covered,
	/// from USD through IDR. Code that maps a price's currency code to one of these members finds
	/// nothing for any other code. For example, "GBP" has no IMG_CURRENCY_GBP here.
	/// </summary>
	public static string IMG_CURRENCY_USD { get { return SHString.To("IMG_CURRENCY_USD"); } }
	public static string IMG_CURRENCY_KRW { get { return SHString.To("IMG_CURRENCY_KRW"); } }
	public static string IMG_CURRENCY_JPY { get { return SHString.To("IMG_CURRENCY_JPY"); } }
	public static string IMG_CURRENCY_EUR { get { return SHString.To("IMG_CURRENCY_EUR"); } }
	public static string IMG_CURRENCY_CNY { get { return SHString.To("IMG_CURRENCY_CNY"); } }
	public static string IMG_CURRENCY_TWD { get { return SHString.To("IMG_CURRENCY_TWD"); } }
	public static string IMG_CURRENCY_RUB { get { return SHString.To("IMG_CURRENCY_RUB"); } }
	public static string IMG_CURRENCY_THB { get { return SHString.To("IMG_CURRENCY_THB"); } }
	public static string IMG_CURRENCY_TRY { get { return SHString.To("IMG_CURRENCY_TRY"); } }
	public static string IMG_CURRENCY_IDR { get { return SHString.To("IMG_CURRENCY_IDR"); } }
	/// <summary>
	/// Only an iOS variant of this key is defined in this file. Code running on another platform
	/// and reading STR has no sibling member to fall back to here.
	/// </summary>
	public static string SYS_URL_MORE_GAME_IOS { get { return SHString.To("SYS_URL_MORE_GAME_IOS"); } }
	/// <summary>
	/// The two local push keys are separate members. Reading the language and the message means two
	/// independent SHString.To calls.
	/// </summary>
	public static string SYS_LOCAL_PUSH_LANGUAGE { get { return SHString.To("SYS_LOCAL_PUSH_LANGUAGE"); } }
	public static string SYS_LOCAL_PUSH_MESSAGE { get { return SHString.To("SYS_LOCAL_PUSH_MESSAGE"); } }
	/// <summary>
	/// Each energy popup, charge and empty, has its own key, so each state is read through its own
	/// member.
	/// </summary>
	public static string SYS_POPUP_ENERGY_CHARGE { get { return SHString.To("SYS_POPUP_ENERGY_CHARGE"); } }
	public static string SYS_POPUP_ENERGY_EMPTY { get { return SHString.To("SYS_POPUP_ENERGY_EMPTY"); } }
	/// <summary>
	/// The coupon content, unknown and expired keys are separate members. Code that shows coupon
	/// results must choose among them by case, because no single accessor here takes a result code.
	/// </summary>
	public static string SYS_POPUP_COUPON_CONTENT { get { return SHString.To("SYS_POPUP_COUPON_CONTENT"); } }
	public static string SYS_POPUP_COUPON_UNKNOWN { get { return SHString.To("SYS_POPUP_COUPON_UNKNOWN"); } }
	public static string SYS_POPUP_COUPON_EXPIRE { get { return SHString.To("SYS_POPUP_COUPON_EXPIRE"); } }
	/// <summary>
	/// The coupon popup keys use three-digit zero-padded numbers 001 to 005. Building a key from an
	/// integer therefore needs padding: 3 becomes "POPUP_COUPON_003", whereas an unpadded
	/// "POPUP_COUPON_3" matches no member here.
	/// </summary>
	public static string POPUP_COUPON_001 { get { return SHString.To("POPUP_COUPON_001"); } }
	public static string POPUP_COUPON_002 { get { return SHString.To("POPUP_COUPON_002"); } }
	public static string POPUP_COUPON_003 { get { return SHString.To("POPUP_COUPON_003"); } }
	public static string POPUP_COUPON_004 { get { return SHString.To("POPUP_COUPON_004"); } }
	public static string POPUP_COUPON_005 { get { return SHString.To("POPUP_COUPON_005"); } }
	/// <summary>
	/// Login failure has one key per sign-in service, GPGS and GAMECENTER. The caller picks the
	/// member for the service in use.
	/// </summary>
	public static string POPUP_LOGIN_FAIL_GPGS { get { return SHString.To("POPUP_LOGIN_FAIL_GPGS"); } }
	public static string POPUP_LOGIN_FAIL_GAMECENTER { get { return SHString.To("POPUP_LOGIN_FAIL_GAMECENTER"); } }
	/// <summary>
	/// Character point comments run from 1 to 32 with no entry 0, so this group has thirty-two
	/// properties. Code that uses a zero-based index must add one before forming the suffix. For
	/// example, index 0 maps to DATA_CHA_POINT_COMMENT_1.
	/// </summary>
	public static string DATA_CHA_POINT_COMMENT_1 { get { return SHString.To("DATA_CHA_POINT_COMMENT_1"); } }
	public static string DATA_CHA_POINT_COMMENT_2 { get { return SHString.To("DATA_CHA_POINT_COMMENT_2"); } }
	public static string DATA_CHA_POINT_COMMENT_3 { get { return SHString.To("DATA_CHA_POINT_COMMENT_3"); } }
	public static string DATA_CHA_POINT_COMMENT_4 { get { return SHString.To("DATA_CHA_POINT_COMMENT_4"); } }
	public static string DATA_CHA_POINT_COMMENT_5 { get { return SHString.To("DATA_CHA_POINT_COMMENT_5"); } }
	public static string DATA_CHA_POINT_COMMENT_6 { get { return SHString.To("DATA_CHA_POINT_COMMENT_6"); } }
	public static string DATA_CHA_POINT_COMMENT_7 { get { return SHString.To("DATA_CHA_POINT_COMMENT_7"); } }
	public static string DATA_CHA_POINT_COMMENT_8 { get { return SHString.To("DATA_CHA_POINT_COMMENT_8"); } }
	public static string DATA_CHA_POINT_COMMENT_9 { get { return SHString.To("DATA_CHA_POINT_COMMENT_9"); } }
	public static string DATA_CHA_POINT_COMMENT_10 { get { return SHString.To("DATA_CHA_POINT_COMMENT_10"); } }
	public static string DATA_CHA_POINT_COMMENT_11 { get { return SHString.To("DATA_CHA_POINT_COMMENT_11"); } }
	public static string DATA_CHA_POINT_COMMENT_12 { get { return SHString.To("DATA_CHA_POINT_COMMENT_12"); } }
	public static string DATA_CHA_POINT_COMMENT_13 { get { return SHString.To("DATA_CHA_POINT_COMMENT_13"); } }
	public static string DATA_CHA_POINT_COMMENT_14 { get { return SHString.To("DATA_CHA_POINT_COMMENT_14"); } }
	public static string DATA_CHA_POINT_COMMENT_15 { get { return SHString.To("DATA_CHA_POINT_COMMENT_15"); } }
	public static string DATA_CHA_POINT_COMMENT_16 { get { return SHString.To("DATA_CHA_POINT_COMMENT_16"); } }
	public static string DATA_CHA_POINT_COMMENT_17 { get { return SHString.To("DATA_CHA_POINT_COMMENT_17"); } }
	public static string DATA_CHA_POINT_COMMENT_18 { get { return SHString.To("DATA_CHA_POINT_COMMENT_18"); } }
	public static string DATA_CHA_POINT_COMMENT_19 { get { return SHString.To("DATA_CHA_POINT_COMMENT_19"); } }
	public static string DATA_CHA_POINT_COMMENT_20 { get { return SHString.To("DATA_CHA_POINT_COMMENT_20"); } }
	public static string DATA_CHA_POINT_COMMENT_21 { get { return SHString.To("DATA_CHA_POINT_COMMENT_21"); } }
	public static string DATA_CHA_POINT_COMMENT_22 { get { return SHString.To("DATA_CHA_POINT_COMMENT_22"); } }
	public static string DATA_CHA_POINT_COMMENT_23 { get { return SHString.To("DATA_CHA_POINT_COMMENT_23"); } }
	public static string DATA_CHA_POINT_COMMENT_24 { get { return SHString.To("DATA_CHA_POINT_COMMENT_24"); } }
	public static string DATA_CHA_POINT_COMMENT_25 { get { return SHString.To("DATA_CHA_POINT_COMMENT_25"); } }
	public static string DATA_CHA_POINT_COMMENT_26 { get { return SHString.To("DATA_CHA_POINT_COMMENT_26"); } }
	public static string DATA_CHA_POINT_COMMENT_27 { get { return SHString.To("DATA_CHA_POINT_COMMENT_27"); } }
	public static string DATA_CHA_POINT_COMMENT_28 { get { return SHString.To("DATA_CHA_POINT_COMMENT_28"); } }
	public static string DATA_CHA_POINT_COMMENT_29 { get { return SHString.To("DATA_CHA_POINT_COMMENT_29"); } }
	public static string DATA_CHA_POINT_COMMENT_30 { get { return SHString.To("DATA_CHA_POINT_COMMENT_30"); } }
	public static string DATA_CHA_POINT_COMMENT_31 { get { return SHString.To("DATA_CHA_POINT_COMMENT_31"); } }
	public static string DATA_CHA_POINT_COMMENT_32 { get { return SHString.To("DATA_CHA_POINT_COMMENT_32"); } }
	/// <summary>
	/// Character point states use the same 1 to 32 numbering as the comments, so each state has a
	/// comment with the same suffix. For example, DATA_CHA_POINT_STATE_7 and
	/// DATA_CHA_POINT_COMMENT_7 share the suffix 7. Any index outside 1 to 32 has no member in
	/// either group.
	/// </summary>
	public static string DATA_CHA_POINT_STATE_1 { get { return SHString.To("DATA_CHA_POINT_STATE_1"); } }
	public static string DATA_CHA_POINT_STATE_2 { get { return SHString.To("DATA_CHA_POINT_STATE_2"); } }
	public static string DATA_CHA_POINT_STATE_3 { get { return SHString.To("DATA_CHA_POINT_STATE_3"); } }
	public static string DATA_CHA_POINT_STATE_4 { get { return SHString.To("DATA_CHA_POINT_STATE_4"); } }
	public static string DATA_CHA_POINT_STATE_5 { get { return SHString.To("DATA_CHA_POINT_STATE_5"); } }
	public static string DATA_CHA_POINT_STATE_6 { get { return SHString.To("DATA_CHA_POINT_STATE_6"); } }
	public static string DATA_CHA_POINT_STATE_7 { get { return SHString.To("DATA_CHA_POINT_STATE_7"); } }
	public static string DATA_CHA_POINT_STATE_8 { get { return SHString.To("DATA_CHA_POINT_STATE_8"); } }
	public static string DATA_CHA_POINT_STATE_9 { get { return SHString.To("DATA_CHA_POINT_STATE_9"); } }
	public static string DATA_CHA_POINT_STATE_10 { get { return SHString.To("DATA_CHA_POINT_STATE_10"); } }
	public static string DATA_CHA_POINT_STATE_11 { get { return SHString.To("DATA_CHA_POINT_STATE_11"); } }
	public static string DATA_CHA_POINT_STATE_12 { get { return SHString.To("DATA_CHA_POINT_STATE_12"); } }
	public static string DATA_CHA_POINT_STATE_13 { get { return SHString.To("DATA_CHA_POINT_STATE_13"); } }
	public static string DATA_CHA_POINT_STATE_14 { get { return SHString.To("DATA_CHA_POINT_STATE_14"); } }
	public static string DATA_CHA_POINT_STATE_15 { get { return SHString.To("DATA_CHA_POINT_STATE_15"); } }
	public static string DATA_CHA_POINT_STATE_16 { get { return SHString.To("DATA_CHA_POINT_STATE_16"); } }
	public static string DATA_CHA_POINT_STATE_17 { get { return SHString.To("DATA_CHA_POINT_STATE_17"); } }
	public static string DATA_CHA_POINT_STATE_18 { get { return SHString.To("DATA_CHA_POINT_STATE_18"); } }
	public static string DATA_CHA_POINT_STATE_19 { get { return SHString.To("DATA_CHA_POINT_STATE_19"); } }
	public static string DATA_CHA_POINT_STATE_20 { get { return SHString.To("DATA_CHA_POINT_STATE_20"); } }
	public static string DATA_CHA_POINT_STATE_21 { get { return SHString.To("DATA_CHA_POINT_STATE_21"); } }
	public static string DATA_CHA_POINT_STATE_22 { get { return SHString.To("DATA_CHA_POINT_STATE_22"); } }
	public static string DATA_CHA_POINT_STATE_23 { get { return SHString.To("DATA_CHA_POINT_STATE_23"); } }
	public static string DATA_CHA_POINT_STATE_24 { get { return SHString.To("DATA_CHA_POINT_STATE_24"); } }
	public static string DATA_CHA_POINT_STATE_25 { get { return SHString.To("DATA_CHA_POINT_STATE_25"); } }
	public static string DATA_CHA_POINT_STATE_26 { get { return SHString.To("DATA_CHA_POINT_STATE_26"); } }
	public static string DATA_CHA_POINT_STATE_27 { get { return SHString.To("DATA_CHA_POINT_STATE_27"); } }
	public static string DATA_CHA_POINT_STATE_28 { get { return SHString.To("DATA_CHA_POINT_STATE_28"); } }
	public static string DATA_CHA_POINT_STATE_29 { get { return SHString.To("DATA_CHA_POINT_STATE_29"); } }
	public static string DATA_CHA_POINT_STATE_30 { get { return SHString.To("DATA_CHA_POINT_STATE_30"); } }
	public static string DATA_CHA_POINT_STATE_31 { get { return SHString.To("DATA_CHA_POINT_STATE_31"); } }
	public static string DATA_CHA_POINT_STATE_32 { get { return SHString.To("DATA_CHA_POINT_STATE_32"); } }
	/// <summary>
	/// Packages 6 to 9 continue the numbering of packages 1 to 5, though they are listed apart.
	/// Together they cover packages 1 through 9, each with a tag, a title and a text.
	/// </summary>
	public static string SHOP_PACKAGE_6_TAG { get { return SHString.To("SHOP_PACKAGE_6_TAG"); } }
	public static string SHOP_PACKAGE_7_TAG { get { return SHString.To("SHOP_PACKAGE_7_TAG"); } }
	public static string SHOP_PACKAGE_8_TAG { get { return SHString.To("SHOP_PACKAGE_8_TAG"); } }
	public static string SHOP_PACKAGE_9_TAG { get { return SHString.To("SHOP_PACKAGE_9_TAG"); } }
	/// <summary>
	/// The titles for packages 6 to 9 follow the same per-kind ordering as the earlier package
	/// block, so a package's strings are found by suffix, not by position in the file.
	/// </summary>
	public static string SHOP_PACKAGE_6_TITLE { get { return SHString.To("SHOP_PACKAGE_6_TITLE"); } }
	public static string SHOP_PACKAGE_7_TITLE { get { return SHString.To("SHOP_PACKAGE_7_TITLE"); } }
	public static string SHOP_PACKAGE_8_TITLE { get { return SHString.To("SHOP_PACKAGE_8_TITLE"); } }
	public static string SHOP_PACKAGE_9_TITLE { get { return SHString.To("SHOP_PACKAGE_9_TITLE"); } }
	public static string SHOP_PACKAGE_6_TEXT { get { return SHString.To("SHOP_PACKAGE_6_TEXT"); } }
	public static string SHOP_PACKAGE_7_TEXT { get { return SHString.To("SHOP_PACKAGE_7_TEXT"); } }
	public static string SHOP_PACKAGE_8_TEXT { get { return SHString.To("SHOP_PACKAGE_8_TEXT"); } }
	public static string SHOP_PACKAGE_9_TEXT { get { return SHString.To("SHOP_PACKAGE_9_TEXT"); } }
	/// <summary>
	/// The two button keys are independent members, and each read issues its own SHString.To call
	/// with the literal shown.
	/// </summary>
	public static string SYS_UI_BTN_CHARACTER_UPGRADE { get { return SHString.To("SYS_UI_BTN_CHARACTER_UPGRADE"); } }
	public static string SYS_UI_BTN_HOLY_WAR { get { return SHString.To("SYS_UI_BTN_HOLY_WAR"); } }
	/// <summary>
	/// The stage select and holy war popup titles are separate keys, so each popup reads only its
	/// own member.
	/// </summary>
	public static string SYS_POPUP_STAGE_SELECT_TITLE { get { return SHString.To("SYS_POPUP_STAGE_SELECT_TITLE"); } }
	/// <summary>
	/// The holy war popup texts form a set of title, intro, caution and tip, each with its own key.
	/// </summary>
	public static string SYS_POPUP_HOLY_WAR_TITLE { get { return SHString.To("SYS_POPUP_HOLY_WAR_TITLE"); } }
	public static string SYS_POPUP_HOLY_WAR_INTRO { get { return SHString.To("SYS_POPUP_HOLY_WAR_INTRO"); } }
	public static string SYS_POPUP_HOLY_WAR_CAUTION { get { return SHString.To("SYS_POPUP_HOLY_WAR_CAUTION"); } }
	public static string SYS_POPUP_HOLY_WAR_TIP { get { return SHString.To("SYS_POPUP_HOLY_WAR_TIP"); } }
	/// <summary>
	/// The point upgrade popup keys use the prefix SYS_POP_ rather than SYS_POPUP_, as the other
	/// popups do. Code that builds these key strings itself must use SYS_POP_, or the key it passes
	/// will differ from the one these members use.
	/// </summary>
	public static string SYS_POP_POINT_UPGRADE_STATE { get { return SHString.To("SYS_POP_POINT_UPGRADE_STATE"); } }
	public static string SYS_POP_POINT_UPGRADE_ABLE { get { return SHString.To("SYS_POP_POINT_UPGRADE_ABLE"); } }
	public static string SYS_POP_POINT_UPGRADE_UNABLE { get { return SHString.To("SYS_POP_POINT_UPGRADE_UNABLE"); } }
	public static string SYS_POP_POINT_UPGRADE_NEXT { get { return SHString.To("SYS_POP_POINT_UPGRADE_NEXT"); } }
	public static string SYS_POP_POINT_UPGRADE_BUTTON { get { return SHString.To("SYS_POP_POINT_UPGRADE_BUTTON"); } }
	/// <summary>
	/// Reset has a base key and an _INFO variant. Each is read on its own, so showing both takes
	/// two calls.
	/// </summary>
	public static string SYS_POP_POINT_UPGRADE_RESET { get { return SHString.To("SYS_POP_POINT_UPGRADE_RESET"); } }
	public static string SYS_POP_POINT_UPGRADE_RESET_INFO { get { return SHString.To("SYS_POP_POINT_UPGRADE_RESET_INFO"); } }
	/// <summary>
	/// The upgrade guide uses a TITLE and a CONTENT pair. The two are read separately, and this
	/// file does not join them.
	/// </summary>
	public static string SYS_POP_POINT_UPGRADE_GUIDE_TITLE { get { return SHString.To("SYS_POP_POINT_UPGRADE_GUIDE_TITLE"); } }
	public static string SYS_POP_POINT_UPGRADE_GUIDE_CONTENT { get { return SHString.To("SYS_POP_POINT_UPGRADE_GUIDE_CONTENT"); } }
	/// <summary>
	/// This is the only SYS_ITEM_ member in this file. Other item keys would need their own
	/// properties or a direct SHString.To call.
	/// </summary>
	public static string SYS_ITEM_601 { get { return SHString.To("SYS_ITEM_601"); } }
	/// <summary>
	/// Kingdom bonus stage keys run from 1010 to 1200 in steps of 10, which makes twenty
	/// properties. A stage number between the steps, such as 1015, has no member, so code that maps
	/// stage numbers to these keys must round or filter first.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1010 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1010"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1020 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1020"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1030 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1030"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1040 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1040"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1050 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1050"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1060 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1060"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1070 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1070"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1080 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1080"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1090 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1090"); } }
	/// <summary>
	/// The step of 10 holds across the hundreds boundary, so 1090 is followed by 1100 and then
	/// 1110.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1100 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1100"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1110 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1110"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1120 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1120"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1130 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1130"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1140 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1140"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1150 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1150"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1160 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1160"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1170 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1170"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1180 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1180"); } }
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1190 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1190"); } }
	/// <summary>
	/// The value 1200 closes the bonus range. A later bonus stage is not reachable through STR
	/// without a new property.
	/// </summary>
	public static string SYS_UI_KINGDOM_BONUS_STAGE_1200 { get { return SHString.To("SYS_UI_KINGDOM_BONUS_STAGE_1200"); } }
	/// <summary>
	/// Stage names use consecutive numbers from 1001 to 1011, eleven properties in all. The number
	/// 1010 is the only one that appears both here and among the bonus stage keys, and each of the
	/// two keys is read through its own member.
	/// </summary>
	public static string STAGE_NAME_1001 { get { return SHString.To("STAGE_NAME_1001"); } }
	public static string STAGE_NAME_1002 { get { return SHString.To("STAGE_NAME_1002"); } }
	public static string STAGE_NAME_1003 { get { return SHString.To("STAGE_NAME_1003"); } }
	public static string STAGE_NAME_1004 { get { return SHString.To("STAGE_NAME_1004"); } }
	public static string STAGE_NAME_1005 { get { return SHString.To("STAGE_NAME_1005"); } }
	public static string STAGE_NAME_1006 { get { return SHString.To("STAGE_NAME_1006"); } }
	public static string STAGE_NAME_1007 { get { return SHString.To("STAGE_NAME_1007"); } }
	public static string STAGE_NAME_1008 { get { return SHString.To("STAGE_NAME_1008"); } }
	public static string STAGE_NAME_1009 { get { return SHString.To("STAGE_NAME_1009"); } }
	public static string STAGE_NAME_1010 { get { return SHString.To("STAGE_NAME_1010"); } }
	/// <summary>
	/// STAGE_NAME_1011 is the highest stage name key in this file. Reading a name for any later
	/// stage through STR requires another property in the same one-to-one key pattern.
	/// </summary>
	public static string STAGE_NAME_1011 { get { return SHString.To("STAGE_NAME_1011"); } }
}
