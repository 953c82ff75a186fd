/*
 * Builds the choices offered for one kong on the play panel. The kong's category picks a family of
 * tiles (the 1s, the 9s, three Zi tiles or four winds), and the claimed card ID says which member
 * of that family is already present, so each case fills the remaining slots from the hand. A slot
 * is filled either by the matching family tile or by a Bam_1, which the options record as card ID
 * 31. For each combination, a count from MJNumDic decides whether it is offered and the first
 * entries of MJInfoList supply the tile numbers. SetSOPChoiceValue then packs them with the
 * category and the held-kong flag from SelfGameSeat.
 */
using Common.Logic;
using Common.Present;
using System.Collections.Generic;
using DG.Tweening;
using TotalMJ.Logic;
namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
	{
		/// <summary>
		/// Builds every option the player may pick for one declarable kong. Each option pairs the
		/// claimed tile (bMJNO, bRealCardID) with up to three hand tiles, each given as a tile
		/// number (bMJNO) and a card ID. MJNumDic gives per-key tile counts and MJInfoList gives
		/// the matching tiles. Both must hold every key read below, or the indexer throws
		/// KeyNotFoundException. An unmatched category or card ID gives an empty list.
		/// </summary>
		private List<SOPChoice_TotalMJ> GetGangChoiceList(SMJCanGangPaiInfo_TotalMJ pcCanGangPaiInfo, Dictionary<string, uint> MJNumDic, Dictionary<string, List<MJInfo_TotalMJ>> MJInfoList)
		{
			// Options are appended in a fixed order: pure-suit or honor sets first, then sets
			// using one Bam_1, then the set using two Bam_1, and the empty option last. Keep this
			// order if the UI shows the list in order.
			List<SOPChoice_TotalMJ> list = new List<SOPChoice_TotalMJ>();
			// Yao branch: the claimed tile is one of the 1s (11, 21 or 31). Each option adds two
			// hand tiles, and the last pair of arguments stays 0.
			if (EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang == pcCanGangPaiInfo.eGangPaiCate_TotalMJ)
			{
				// All three counts are read before the switch, so MJNumDic must hold Crak_1, Dot_1
				// and Bam_1 even when the claimed card leaves one of them unused, as case 21 does
				// with Dot_1.
				uint crakOneNum = MJNumDic["Crak_1"];
				uint dotOneNum = MJNumDic["Dot_1"];
				uint bamOneNum = MJNumDic["Bam_1"];
				// These two indices are shared by every branch of the switch and are never reset.
				// A branch whose list check fails passes the value left by an earlier branch, or
				// 0.
				byte mJIndex = 0;
				// mJIndex always feeds the third argument and mJIndex2 the fifth, and each is
				// followed by the card ID its tile is recorded as.
				byte mJIndex2 = 0;
				// True when the own seat already holds a kong of this category. It controls the
				// extra empty option below and is passed into every option built here.
				bool hasYaoGang = this.SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
				// The claimed card ID decides which of the three 1s is already in the set, and
				// each case then offers the other two, taken from the hand or replaced by Bam_1.
				switch (pcCanGangPaiInfo.bRealCardID)
				{
				// Claimed 11, paired with 21 from Crak_1's sibling set. The options are 21+31, or
				// 31+31 using two Bam_1 tiles.
				case 11:
					// The count in MJNumDic gates each branch, and MJInfoList's length guards each
					// element read. Both must agree for an option to be added.
					if (dotOneNum > 0U)
					{
						// Only element [0] is ever read, so with two Dot_1 tiles in hand the
						// option still names the first one listed.
						if (MJInfoList["Dot_1"].Count >= 1)
						{
							mJIndex = MJInfoList["Dot_1"][0].bMJNO;
						}
						if (bamOneNum > 0U && MJInfoList["Bam_1"].Count >= 1)
						{
							mJIndex2 = MJInfoList["Bam_1"][0].bMJNO;
							// After the claimed tile, the arguments come as tile number and card
							// ID pairs, followed by the category and the held-kong flag. Worked
							// example: with Dot_1 and Bam_1 counts of 1 and one listed entry each,
							// this adds one option: claimed 11, Dot_1[0] as 21 and Bam_1[0] as 31.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, mJIndex, 21, mJIndex2, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
						}
					}
					// Two Bam_1 tiles are needed because both slots take card ID 31. The first and
					// second list entries keep the two tile numbers distinct, for example tiles at
					// [0] and [1].
					if (bamOneNum > 1U)
					{
						// A Bam_1 count of exactly 1 skips this block because 1 > 1 is false. A
						// count of 2 with two listed entries adds 31+31 after the 21+31 option.
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex2 = MJInfoList["Bam_1"][1].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, mJIndex, 31, mJIndex2, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
						}
					}
					// The all-zero option carries no hand tiles. It is only offered when this kong
					// type is already held.
					if (hasYaoGang)
					{
						// When hasYaoGang is true and neither tile option is possible, this entry
						// is the whole list.
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
					}
					break;
				// Claimed 21. The options are 11+31, or 31+31.
				case 21:
					// Mirrors case 11 with Crak_1 in place of Dot_1: the Crak_1 count gates the
					// first option, and its tile fills the slot tagged 11.
					if (crakOneNum > 0U)
					{
						if (MJInfoList["Crak_1"].Count >= 1)
						{
							mJIndex = MJInfoList["Crak_1"][0].bMJNO;
						}
						if (bamOneNum > 0U && MJInfoList["Bam_1"].Count >= 1)
						{
							mJIndex2 = MJInfoList["Bam_1"][0].bMJNO;
							// Example: Crak_1 count 1 and Bam_1 count 1 add claimed 21, with
							// Crak_1[0] as 11 and Bam_1[0] as 31.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, mJIndex, 11, mJIndex2, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
						}
					}
					// This 31+31 block is the same as in case 11, because the claimed card does
					// not change which Bam_1 entries are read.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex2 = MJInfoList["Bam_1"][1].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, mJIndex, 31, mJIndex2, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
						}
					}
					if (hasYaoGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
					}
					break;
				// Claimed 31 is itself the substitute tile, so only 11+21 is offered, plus the
				// empty option. No option here uses another Bam_1.
				case 31:
					// Both Crak_1 and Dot_1 must be present for the one tile option, and the Bam_1
					// count read earlier plays no part in this case.
					if (crakOneNum > 0U)
					{
						if (MJInfoList["Crak_1"].Count >= 1)
						{
							mJIndex = MJInfoList["Crak_1"][0].bMJNO;
						}
						if (dotOneNum > 0U && MJInfoList["Dot_1"].Count >= 1)
						{
							mJIndex2 = MJInfoList["Dot_1"][0].bMJNO;
							// Example: a Crak_1 count of 1 with a Dot_1 count of 0 gives no tile
							// option, which leaves at most the empty one.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, mJIndex, 11, mJIndex2, 21, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
						}
					}
					if (hasYaoGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasYaoGang));
					}
					break;
				}
			}
			else if (EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang == pcCanGangPaiInfo.eGangPaiCate_TotalMJ)
			{
				// Four counts are read up front: the three 9s and Bam_1. The Crak_9 count is
				// consulted only by cases 29 and 39, since 19 is the card ID the Crak_9 entries
				// are recorded as.
				uint crakNineNum = MJNumDic["Crak_9"];
				uint dotNineNum = MJNumDic["Dot_9"];
				uint bamNineNum = MJNumDic["Bam_9"];
				uint bamOneNum = MJNumDic["Bam_1"];
				// Evaluated once for the whole category and passed unchanged into every option
				// below, including the empty one.
				bool hasJiuGang = this.SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
				// Shared across cases like the indices above. A failed list check keeps the
				// earlier value.
				byte firstIndex = 0;
				byte mJIndex3 = 0;
				// Each claimed 9 can give up to four tile options: the other two 9s together, each
				// of those two with a Bam_1, and two Bam_1. The empty option follows them.
				switch (pcCanGangPaiInfo.bRealCardID)
				{
				// Claimed 19. In order, the options are 29+39, 29+31, 39+31, and 31+31.
				case 19:
					// Worked example: Dot_9 1, Bam_9 0, Bam_1 2 gives 29+31 from this block, skips
					// the Bam_9 block, then adds 31+31 from Bam_1[0] and Bam_1[1]. That makes two
					// options, or three with hasJiuGang.
					if (dotNineNum > 0U)
					{
						if (MJInfoList["Dot_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Dot_9"][0].bMJNO;
						}
						if (bamNineNum > 0U && MJInfoList["Bam_9"].Count >= 1)
						{
							mJIndex3 = MJInfoList["Bam_9"][0].bMJNO;
							// The 29+39 option needs both the Dot_9 and Bam_9 counts above zero
							// and at least one entry in the Bam_9 list.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 29, mJIndex3, 39, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
						// mJIndex3 is overwritten here, after the 29+39 option has already been
						// added with its own value.
						if (bamOneNum > 0U && MJInfoList["Bam_1"].Count >= 1)
						{
							mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 29, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// Reassigning firstIndex here does not touch options already added, because
					// the byte is passed by value into SetSOPChoiceValue.
					if (bamNineNum > 0U)
					{
						if (MJInfoList["Bam_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_9"][0].bMJNO;
						}
						if (bamOneNum > 0U && MJInfoList["Bam_1"].Count >= 1)
						{
							mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							// This 39+31 option does not need Dot_9, so a hand with Bam_9 and
							// Bam_1 but no Dot_9 still gets it.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 39, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// Needs at least two Bam_1 by count. The option is added even when the list
					// check on the second element fails, so its second index then keeps its
					// previous value.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex3 = MJInfoList["Bam_1"][1].bMJNO;
						}
						// In 31+31 both hand tiles are Bam_1, so this is the only option that
						// draws two entries from the same list.
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					if (hasJiuGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					break;
				// Claimed 29. The options are 19+39, 19+31, 39+31, and 31+31. Unlike case 19, the
				// add runs whenever the count is positive, whatever the list length.
				case 29:
					// Card 19 comes from the Crak_9 entries here, so the Crak_9 count gates both
					// options that include it, and the Dot_9 count is not read in this case.
					if (crakNineNum > 0U)
					{
						if (MJInfoList["Crak_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Crak_9"][0].bMJNO;
						}
						if (bamNineNum > 0U)
						{
							if (MJInfoList["Bam_9"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Bam_9"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 19, mJIndex3, 39, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
						// Checked separately from the Bam_9 test above, so with Crak_9, Bam_9 and
						// Bam_1 all present, both 19+39 and 19+31 are added, in that order.
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 19, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// Bam_9 then pairs with a Bam_1 as 39+31, and this does not depend on Crak_9.
					if (bamNineNum > 0U)
					{
						if (MJInfoList["Bam_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_9"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 39, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// As in case 19, the double-Bam_1 option follows every 9-based option, which
					// makes it the last tile option of this case.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex3 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					if (hasJiuGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					break;
				// Claimed 39. The options are 19+29, 19+31, 29+31, and 31+31.
				case 39:
					// Cards 19 and 29 come from Crak_9 and Dot_9 here, and the Bam_9 count is not
					// read because 39 is the claimed card.
					if (crakNineNum > 0U)
					{
						if (MJInfoList["Crak_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Crak_9"][0].bMJNO;
						}
						if (dotNineNum > 0U)
						{
							if (MJInfoList["Dot_9"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Dot_9"][0].bMJNO;
							}
							// With Crak_9 and Dot_9 both present, this adds 19+29, the only option
							// in this case that uses no Bam_1.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 19, mJIndex3, 29, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 19, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// Dot_9 with a Bam_1 gives 29+31, the third tile option in this case's order.
					if (dotNineNum > 0U)
					{
						if (MJInfoList["Dot_9"].Count >= 1)
						{
							firstIndex = MJInfoList["Dot_9"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex3 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 29, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
						}
					}
					// Example: a hand with a Bam_1 count of 2 and no 9s reaches only this block,
					// so the list holds 31+31 and, if hasJiuGang is true, the empty option.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex3 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex3, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					if (hasJiuGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					break;
				// A claimed Bam_1 can only complete this kong through the empty option when one is
				// already held.
				case 31:
					// No counts are consulted for this ID, so hasJiuGang alone decides between one
					// empty option and an empty list.
					if (hasJiuGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasJiuGang));
					}
					break;
				}
			}
			else if (EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang == pcCanGangPaiInfo.eGangPaiCate_TotalMJ)
			{
				// Zi_1 to Zi_3 and Bam_1 are all read before the switch, so MJNumDic needs every
				// one of these keys for this category.
				uint ziOneNum = MJNumDic["Zi_1"];
				uint ziTwoNum = MJNumDic["Zi_2"];
				uint ziThreeNum = MJNumDic["Zi_3"];
				uint bamOneNum = MJNumDic["Bam_1"];
				bool hasXiGang = this.SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
				byte firstIndex = 0;
				byte mJIndex4 = 0;
				// Cards 41, 42 and 43 are the IDs given to the Zi_1, Zi_2 and Zi_3 entries in the
				// options, and each case fills the two that the claimed card leaves open.
				switch (pcCanGangPaiInfo.bRealCardID)
				{
				// Claimed 41. The options are 42+43, 42+31, 43+31, and 31+31.
				case 41:
					// Worked example: Zi_2 1, Zi_3 1, Bam_1 1 gives 42+43, 42+31 and 43+31. A
					// second Bam_1 would add 31+31 after them.
					if (ziTwoNum > 0U)
					{
						if (MJInfoList["Zi_2"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_2"][0].bMJNO;
						}
						if (ziThreeNum > 0U)
						{
							if (MJInfoList["Zi_3"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Zi_3"][0].bMJNO;
							}
							// This is the only option in case 41 that uses no Bam_1.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 42, mJIndex4, 43, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
						// The Bam_1 option is built after the 42+43 one, reusing firstIndex from
						// Zi_2.
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 42, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					// Runs whether or not the Zi_2 block did, so a Zi_3 tile can appear twice in
					// the list, once with Zi_2 and once with a Bam_1.
					if (ziThreeNum > 0U)
					{
						if (MJInfoList["Zi_3"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_3"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 43, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					// firstIndex is taken from Bam_1[0] here, so the Zi tile it held before no
					// longer affects later options.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex4 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					if (hasXiGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					break;
				// Claimed 42. The options are 41+43, 41+31, 43+31, and 31+31.
				case 42:
					// Same shape as case 41 with Zi_1 filling the first slot. The Zi_2 count is
					// not read, because 42 is the claimed card.
					if (ziOneNum > 0U)
					{
						if (MJInfoList["Zi_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_1"][0].bMJNO;
						}
						if (ziThreeNum > 0U)
						{
							if (MJInfoList["Zi_3"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Zi_3"][0].bMJNO;
							}
							// Example: Zi_1 1, Zi_3 1, Bam_1 0 add only this 41+43 option, plus
							// the empty one if hasXiGang is true.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 41, mJIndex4, 43, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 41, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					if (ziThreeNum > 0U)
					{
						if (MJInfoList["Zi_3"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_3"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 43, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex4 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					if (hasXiGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					break;
				// Claimed 43. The options are 41+42, 41+31, 42+31, and 31+31.
				case 43:
					// Zi_1 and Zi_2 supply cards 41 and 42 here, and the Zi_3 count goes unused
					// because 43 is the claimed card.
					if (ziOneNum > 0U)
					{
						if (MJInfoList["Zi_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_1"][0].bMJNO;
						}
						if (ziTwoNum > 0U)
						{
							if (MJInfoList["Zi_2"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Zi_2"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 41, mJIndex4, 42, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 41, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					// Zi_2 with a Bam_1 gives 42+31, and firstIndex now holds the Zi_2 tile
					// instead of the Zi_1 tile set above.
					if (ziTwoNum > 0U)
					{
						if (MJInfoList["Zi_2"].Count >= 1)
						{
							firstIndex = MJInfoList["Zi_2"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex4 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 42, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
						}
					}
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex4 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex4, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					if (hasXiGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					break;
				// A claimed Bam_1 gives only the empty option, and only when one is already held.
				case 31:
					// hasXiGang alone decides this case: one empty option when it is true, an
					// empty list when it is false.
					if (hasXiGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXiGang));
					}
					break;
				}
			}
			else if (EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang == pcCanGangPaiInfo.eGangPaiCate_TotalMJ)
			{
				// Five counts are read up front, so MJNumDic needs all four Wind keys and Bam_1
				// for this category.
				uint windOneNum = MJNumDic["Wind_1"];
				uint windTwoNum = MJNumDic["Wind_2"];
				uint windThreeNum = MJNumDic["Wind_3"];
				uint windFourNum = MJNumDic["Wind_4"];
				uint bamOneNum = MJNumDic["Bam_1"];
				// Checked once for the category and reused by every option, including the empty
				// one, in all five cases.
				bool hasXunFengGang = this.SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
				// Shared across cases, with the same carry-over rule as the other branches.
				byte firstIndex = 0;
				byte mJIndex5 = 0;
				// Cards 51 to 54 are the IDs given to the Wind_1 to Wind_4 entries. A claimed wind
				// leaves three others, so each case has one more single-wind block than the cases
				// of the three-tile categories.
				switch (pcCanGangPaiInfo.bRealCardID)
				{
				// Claimed 51. Each option pairs two different winds from 52 to 54, or one wind and
				// a Bam_1, or two Bam_1. That gives up to 3 + 3 + 1 = 7 options, plus the empty
				// option.
				case 51:
					// Worked example: Wind_2 1, Wind_3 1, Wind_4 0, Bam_1 1 gives 52+53, 52+31 and
					// 53+31. The zero Wind_4 count skips 52+54, 53+54 and 54+31, and a single
					// Bam_1 skips 31+31.
					if (windTwoNum > 0U)
					{
						if (MJInfoList["Wind_2"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_2"][0].bMJNO;
						}
						// In case 51, each add is guarded by both the count and the list length.
						// Cases 52 to 54 guard only by count.
						if (windThreeNum > 0U && MJInfoList["Wind_3"].Count >= 1)
						{
							mJIndex5 = MJInfoList["Wind_3"][0].bMJNO;
							// Each add comes straight after its own assignment, so the Wind_4 or
							// Bam_1 read below does not alter this option.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 53, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (windFourNum > 0U && MJInfoList["Wind_4"].Count >= 1)
						{
							mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U && MJInfoList["Bam_1"].Count >= 1)
						{
							mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// In this block the 53+54 option checks both the count and the list, while the
					// 53+31 option below is added on the Bam_1 count alone.
					if (windThreeNum > 0U)
					{
						if (MJInfoList["Wind_3"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_3"][0].bMJNO;
						}
						if (windFourNum > 0U && MJInfoList["Wind_4"].Count >= 1)
						{
							mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 53, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 53, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// Wind_4 pairs only with a Bam_1 here, because its pairings with Wind_2 and
					// Wind_3 were added in the blocks above.
					if (windFourNum > 0U)
					{
						if (MJInfoList["Wind_4"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_4"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 54, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// Options are grouped by their first wind, 52 then 53 then 54, and each group
					// lists its wind pairs before its Bam_1 pair. 31+31 comes last, before the
					// empty option.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex5 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					if (hasXunFengGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					break;
				// Claimed 52. Pairs come from 51, 53, and 54, plus Bam_1.
				case 52:
					// Same layout as case 51 with Wind_1 taking the first slot: up to three
					// options in the 51 group, two in the 53 group and one in the 54 group, then
					// 31+31.
					if (windOneNum > 0U)
					{
						if (MJInfoList["Wind_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_1"][0].bMJNO;
						}
						if (windThreeNum > 0U)
						{
							if (MJInfoList["Wind_3"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_3"][0].bMJNO;
							}
							// Example: Wind_1 1, Wind_3 1, Wind_4 1, Bam_1 0 add 51+53, 51+54 and
							// 53+54, three options in all.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 53, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (windFourNum > 0U)
						{
							if (MJInfoList["Wind_4"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (windThreeNum > 0U)
					{
						if (MJInfoList["Wind_3"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_3"][0].bMJNO;
						}
						if (windFourNum > 0U)
						{
							if (MJInfoList["Wind_4"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 53, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 53, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (windFourNum > 0U)
					{
						if (MJInfoList["Wind_4"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_4"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 54, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex5 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					if (hasXunFengGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					break;
				// Claimed 53. Pairs come from 51, 52, and 54, plus Bam_1.
				case 53:
					// Case 53 uses Wind_2 where case 52 used Wind_3, and the Wind_3 count is not
					// read here.
					if (windOneNum > 0U)
					{
						if (MJInfoList["Wind_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_1"][0].bMJNO;
						}
						if (windTwoNum > 0U)
						{
							if (MJInfoList["Wind_2"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_2"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 52, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (windFourNum > 0U)
						{
							if (MJInfoList["Wind_4"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// The Wind_2 group pairs only with Wind_4 and Bam_1, because 51+52 was added
					// in the group above.
					if (windTwoNum > 0U)
					{
						if (MJInfoList["Wind_2"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_2"][0].bMJNO;
						}
						if (windFourNum > 0U)
						{
							if (MJInfoList["Wind_4"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_4"][0].bMJNO;
							}
							// Wind_2 pairs with Wind_4 as 52+54 before its Bam_1 option.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 54, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (windFourNum > 0U)
					{
						if (MJInfoList["Wind_4"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_4"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 54, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex5 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					if (hasXunFengGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					break;
				// Claimed 54. Pairs come from 51, 52, and 53, plus Bam_1.
				case 54:
					// Case 54 fills from Wind_1, Wind_2 and Wind_3, so the Wind_4 count goes
					// unused. As in the other wind cases, at most seven tile options result.
					if (windOneNum > 0U)
					{
						if (MJInfoList["Wind_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_1"][0].bMJNO;
						}
						if (windTwoNum > 0U)
						{
							if (MJInfoList["Wind_2"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_2"][0].bMJNO;
							}
							// When the Wind_1 to Wind_3 and Bam_1 counts are all positive, the
							// list runs 51+52, 51+53, 51+31, 52+53, 52+31 and 53+31, then 31+31 if
							// the Bam_1 count reaches 2.
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 52, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (windThreeNum > 0U)
						{
							if (MJInfoList["Wind_3"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_3"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 53, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 51, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					if (windTwoNum > 0U)
					{
						if (MJInfoList["Wind_2"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_2"][0].bMJNO;
						}
						if (windThreeNum > 0U)
						{
							if (MJInfoList["Wind_3"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Wind_3"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 53, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 52, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// Only Wind_3 with a Bam_1 remains for the last single-wind group.
					if (windThreeNum > 0U)
					{
						if (MJInfoList["Wind_3"].Count >= 1)
						{
							firstIndex = MJInfoList["Wind_3"][0].bMJNO;
						}
						if (bamOneNum > 0U)
						{
							if (MJInfoList["Bam_1"].Count >= 1)
							{
								mJIndex5 = MJInfoList["Bam_1"][0].bMJNO;
							}
							list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 53, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
						}
					}
					// Example: a Wind_1 count of 2, a Bam_1 count of 2 and no other winds give
					// 51+31 and 31+31. The second Wind_1 adds nothing, because only element [0] is
					// read.
					if (bamOneNum > 1U)
					{
						if (MJInfoList["Bam_1"].Count >= 1)
						{
							firstIndex = MJInfoList["Bam_1"][0].bMJNO;
						}
						if (MJInfoList["Bam_1"].Count >= 2)
						{
							mJIndex5 = MJInfoList["Bam_1"][1].bMJNO;
						}
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, firstIndex, 31, mJIndex5, 31, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					if (hasXunFengGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					break;
				// A claimed Bam_1 here only yields the empty option.
				case 31:
					// No wind or Bam_1 count is consulted for this ID.
					if (hasXunFengGang)
					{
						list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, 0, 0, 0, 0, 0, 0, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, hasXunFengGang));
					}
					break;
				}
			}
			else
			{
				// Any other kong category gives exactly one option. It uses the three hand tile
				// numbers supplied in the info, all tagged with the claimed card ID, and the final
				// flag is always false.
				list.Add(this.SetSOPChoiceValue(pcCanGangPaiInfo.bMJNO, pcCanGangPaiInfo.bRealCardID, pcCanGangPaiInfo.bOPMJNO1, pcCanGangPaiInfo.bRealCardID, pcCanGangPaiInfo.bOPMJNO2, pcCanGangPaiInfo.bRealCardID, pcCanGangPaiInfo.bOPMJNO3, pcCanGangPaiInfo.bRealCardID, pcCanGangPaiInfo.eGangPaiCate_TotalMJ, false));
			}
			// The list may be empty, for example when no required tiles are in hand and no kong of
			// this category is held.
			return list;
		}
	}
}
