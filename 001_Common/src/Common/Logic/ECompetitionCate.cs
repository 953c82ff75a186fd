/*
 * Competition categories: None is 0, and the three kinds are numbered 1 to 3.
 */
namespace Common.Logic
{
    public enum ECompetitionCate
    {
        eCompetitionCate_None = 0,
        eCompetitionCate_Goods = 1,
        eCompetitionCate_Diamond = 2,
        eCompetitionCate_Challage = 3,
    }
}
