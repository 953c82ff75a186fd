/*
 * Declares the JLMJ gang kinds, whose first three values match EGangPaiCate_CQMJ, and tile suits
 * spaced by ten with the same values as EMJCate_CQMJ.
 */
namespace Common.Logic
{
    public enum EGangPaiCate_JLMJ
    {
        eGangPaiCate_None,
        eGangPaiCate_AnGang,
        eGangPaiCate_MingGang,

        //摇杠
        eGangPaiCate_YaoGang,
        //就杠
        eGangPaiCate_JiuGang,
        //旋风杠
        eGangPaiCate_XuanFengGang,
        //息杠
        eGangPaiCate_XiGang
    }

    public enum EMJCate_JLMJ
    {
        eMJCate_JLMJ_None,
        eMJCate_JLMJ_Wan = 10,
        eMJCate_JLMJ_Tong = 20,
        eMJCate_JLMJ_Tiao = 30,
        eMJCate_JLMJ_Zhi = 40,
        eMJCate_JLMJ_Feng = 50,
    }
}
