/*
 * Maps marketplace ID numbers to their display labels and back. The IDs are consecutive integers
 * from 0 (Brazil) to 13 (China). The label list keeps the same order, so a label's position in the
 * list equals its ID. GetMarketPlaceString and GetMarketPlaceListNum are therefore inverse lookups
 * within range. The list is an instance field, so callers need an APP_CONST object to use either
 * method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class APP_CONST
{
    public APP_CONST()
    { }

    /// <summary>
    /// Static readonly initializers run in textual order, so each ID reads the one declared just
    /// above it: BRAZIL=0, CANADA=1, and so on up to CHINA=13. Referencing a field declared later
    /// would read 0.
    /// </summary>
    public static readonly int MARKETPLACE_ID_BRAZIL = 0;
    public static readonly int MARKETPLACE_ID_CANADA = MARKETPLACE_ID_BRAZIL + 1;
    public static readonly int MARKETPLACE_ID_MEXICO = MARKETPLACE_ID_CANADA + 1;
    public static readonly int MARKETPLACE_ID_USA = MARKETPLACE_ID_MEXICO + 1;
    public static readonly int MARKETPLACE_ID_GERMANY = MARKETPLACE_ID_USA + 1;
    public static readonly int MARKETPLACE_ID_ESPANA = MARKETPLACE_ID_GERMANY + 1;
    public static readonly int MARKETPLACE_ID_FRANCE = MARKETPLACE_ID_ESPANA + 1;
    public static readonly int MARKETPLACE_ID_ENGLAND = MARKETPLACE_ID_FRANCE + 1;
    public static readonly int MARKETPLACE_ID_INDIA = MARKETPLACE_ID_ENGLAND + 1;
    public static readonly int MARKETPLACE_ID_ITALY = MARKETPLACE_ID_INDIA + 1;
    public static readonly int MARKETPLACE_ID_TURKY = MARKETPLACE_ID_ITALY + 1;
    public static readonly int MARKETPLACE_ID_AUSTRALIA = MARKETPLACE_ID_TURKY + 1;
    public static readonly int MARKETPLACE_ID_JAPAN = MARKETPLACE_ID_AUSTRALIA + 1;
    public static readonly int MARKETPLACE_ID_CHINA = MARKETPLACE_ID_JAPAN + 1;
    /// <summary>
    /// MAX is 14, one past the last ID, so it serves as the count of marketplaces and as an
    /// exclusive upper bound.
    /// </summary>
    public static readonly int MARKETPLACE_ID_MAX = MARKETPLACE_ID_CHINA + 1;
    /// <summary>
    /// Each label pairs with the ID of the same suffix through its position in marketPlaceList.
    /// </summary>
    public static readonly string MARKETPLACE_ID_STRING_BRAZIL = "ブラジル";
    public static readonly string MARKETPLACE_ID_STRING_CANADA = "カナダ";
    public static readonly string MARKETPLACE_ID_STRING_MEXICO = "メキシコ";
    public static readonly string MARKETPLACE_ID_STRING_USA = "米国";
    public static readonly string MARKETPLACE_ID_STRING_GERMANY = "ドイツ";
    public static readonly string MARKETPLACE_ID_STRING_ESPANA = "スペイン";
    public static readonly string MARKETPLACE_ID_STRING_FRANCE = "フランス";
    public static readonly string MARKETPLACE_ID_STRING_ENGLAND = "英国";
    public static readonly string MARKETPLACE_ID_STRING_INDIA = "インド";
    public static readonly string MARKETPLACE_ID_STRING_ITALY = "イタリア";
    public static readonly string MARKETPLACE_ID_STRING_TURKY = "トルコ";
    public static readonly string MARKETPLACE_ID_STRING_AUSTRALIA = "オーストラリア";
    public static readonly string MARKETPLACE_ID_STRING_JAPAN = "日本";
    public static readonly string MARKETPLACE_ID_STRING_CHINA = "中国";

    /// <summary>
    /// Position here is the ID: element 3 is the USA label, matching MARKETPLACE_ID_USA = 3. A new
    /// marketplace needs an ID, a label and an entry in the matching slot.
    /// </summary>
    private List<string> marketPlaceList = new List<string>{
        MARKETPLACE_ID_STRING_BRAZIL,
        MARKETPLACE_ID_STRING_CANADA,
        MARKETPLACE_ID_STRING_MEXICO,
        MARKETPLACE_ID_STRING_USA  ,
        MARKETPLACE_ID_STRING_GERMANY,
        MARKETPLACE_ID_STRING_ESPANA,
        MARKETPLACE_ID_STRING_FRANCE,
        MARKETPLACE_ID_STRING_ENGLAND, 
        MARKETPLACE_ID_STRING_INDIA,
        MARKETPLACE_ID_STRING_ITALY,
        MARKETPLACE_ID_STRING_TURKY,
        MARKETPLACE_ID_STRING_AUSTRALIA,
        MARKETPLACE_ID_STRING_JAPAN  ,
        MARKETPLACE_ID_STRING_CHINA  };
    public string GetMarketPlaceString(int pIdx)
    {
        // An out-of-range index, such as -1 or MAX (14), yields an empty string instead of
        // throwing.
        if (pIdx < 0 || pIdx >= marketPlaceList.Count){
            return "";
        }
        return marketPlaceList[pIdx];
    }

    /// <summary>
    /// Returns the ID for a label. IndexOf gives the first match, and all labels are distinct, so
    /// each label maps to exactly one ID.
    /// </summary>
    public int GetMarketPlaceListNum(string pMarketPlaceIDstring)
    {
        // marketPlaceList の中から指定した文字列を探して、何番目に合致したか返す
        if(false == marketPlaceList.Contains(pMarketPlaceIDstring)){ // 探索対象に含まれていない場合は
            return -1; //見つからなかったのでー１を返却
        }
        return marketPlaceList.IndexOf(pMarketPlaceIDstring);
    }
}
