/// <summary>
/// Holds thirty-nine public static readonly strings, each a seven-digit code, and has no methods or
/// instance state. Callers read a value by its field name and pass it on. Because the fields are
/// readonly, they are set once when the type initializes and cannot be reassigned. Unlike const
/// fields, they are not copied into calling code when it is compiled. The names fall into groups:
/// single character names, THE_STORY_OF_ variants of those names, combo names, the three THE_LAST_
/// entries and a few others. Each value appears only once in the list.
/// </summary>
public class OpenfeintData
{
	public static readonly string THE_UNTOUCHABLE = "1644512";
	public static readonly string HARMLESS = "1644502";
	public static readonly string FASTS_FISTS = "1636362";
	public static readonly string COLD_MIND = "1636822";
	public static readonly string THE_DIE_HARD = "1636832";
	public static readonly string BLUE_LIGHT = "1636842";
	public static readonly string STEEL_SOUL = "1636852";
	public static readonly string STEEL_TOWER = "1636862";
	public static readonly string THE_BREEZE = "1636882";
	public static readonly string THUNDERBOLT = "1636892";
	public static readonly string THE_KNIGHT = "1636912";
	public static readonly string THE_ONRUSH = "1636922";
	public static readonly string FINAL_FRENCH = "1676052";
	public static readonly string YOU_KNOW_WHO_WE_ARE = "1637162";
	public static readonly string THE_STORY_OF_THE_DIE_HARD = "1644542";
	public static readonly string THE_STORY_OF_BLUE_LIGHT = "1644552";
	public static readonly string THE_STORY_OF_STEEL_TOWER = "1644562";
	public static readonly string THE_STORY_OF_THE_KNIGHT = "1644572";
	public static readonly string THE_STORY_OF_COLD_MIND = "1644582";
	public static readonly string THE_STORY_OF_FASTS_FISTS = "1644592";
	public static readonly string THE_STORY_OF_STEEL_SOUL = "1644602";
	public static readonly string THE_STORY_OF_THE_ONRUSH = "1644612";
	public static readonly string THE_STORY_OF_THE_BREEZE = "1644622";
	public static readonly string THE_STORY_OF_THUNDERBOLT = "1644632";
	public static readonly string RIVERO_S_COMBO = "1644842";
	public static readonly string THE_CAMARGO_S_TECHNIQUE = "1645612";
	public static readonly string MENDOZA_S_SECRET = "1645832";
	public static readonly string INCREDIBLE_COMBO = "1644832";
	public static readonly string FANTASTIC_COMBO = "1644822";
	public static readonly string SIMPLE_COMBO = "1644812";
	public static readonly string NO_TECHNIQUES = "1645062";
	public static readonly string THIRTY_QUICK_PLAY = "1645842";
	public static readonly string THE_LAST_LIFE = "1646002";
	public static readonly string THE_LAST_BREATH = "1645992";
	public static readonly string THE_LAST_WORD = "1645982";
	public static readonly string LEFT_SUPER_PUNCH = "1646022";
	public static readonly string RIGHT_SUPER_PUNCH = "1646012";
	public static readonly string FREE_TIME = "1646552";
	public static readonly string HAND_TIED = "1646672";
}
