/*
 * Checks Function_Poker's static rules through xUnit rows that give plays as space-separated card
 * ids: which type a play is, whether one play beats another, which hints a hand offers, how seats
 * map to panel slots, and how client ids turn into server ids. Every test parses its strings with
 * Cards, so an empty string stands for no cards. The hint test also ties bifDDZMoreEnable to the
 * hint list, so the two must stay in step.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Xunit;

namespace Tests
{
	// The client's own Dou Di Zhu rules (Function_Poker), which the play panel checks plays with before sending and the
	// stand-in server judges with. Cards are client ids (rank*10+suit, A 14x, 2 15x, jokers 161/171) unless said.
	public class FunctionPokerTests
	{
		/// <summary>
		/// RemoveEmptyEntries makes "" an empty list, which the rows use for a pass or an empty
		/// lead; byte.Parse throws on anything above 255 or not a number.
		/// </summary>
		static List<byte> Cards(string szCards)
		{
			return szCards.Split(' ', System.StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToList();
		}

		/// <summary>
		/// DDZ_PASS is the answer both for no cards and for any set that forms no type, as with "31
		/// 161" or a triple with both jokers; rows with 151 show that a run reaching 2 is no
		/// straight and no plane.
		/// </summary>
		[Theory]
		[InlineData("", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31", enum_ddz_paixing.SINGLE)]
		[InlineData("31 32", enum_ddz_paixing.TWIN)]
		[InlineData("31 161", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("161 171", enum_ddz_paixing.KING_BOMB)]
		[InlineData("31 32 33", enum_ddz_paixing.TRIPLE)]
		[InlineData("31 32 33 41", enum_ddz_paixing.TRIPLE_WITH_SINGLE)]
		[InlineData("31 32 33 34", enum_ddz_paixing.FOUR_BOMB)]
		[InlineData("31 32 33 41 42", enum_ddz_paixing.TRIPLE_WITH_TWIN)]
		[InlineData("31 32 33 161 171", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31 41 51 61 71", enum_ddz_paixing.STRAIGHT_SINGLE)]
		[InlineData("101 111 121 131 141", enum_ddz_paixing.STRAIGHT_SINGLE)]
		[InlineData("111 121 131 141 151", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31 41 51 61", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31 32 41 42 51 52", enum_ddz_paixing.STRAIGHT_TWIN)]
		[InlineData("31 32 41 42", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31 32 33 41 42 43", enum_ddz_paixing.PLANE_PURE)]
		[InlineData("141 142 143 151 152 153", enum_ddz_paixing.DDZ_PASS)]
		[InlineData("31 32 33 41 42 43 51 61", enum_ddz_paixing.PLANE_WITH_SINGLE)]
		[InlineData("31 32 33 41 42 43 51 52 61 62", enum_ddz_paixing.PLANE_WITH_TWIN)]
		[InlineData("31 32 33 34 41 51", enum_ddz_paixing.FOUR_WITH_SINGLE)]
		[InlineData("31 32 33 34 41 42 51 52", enum_ddz_paixing.FOUR_WITH_TWIN)]
		[InlineData("11 12 13", enum_ddz_paixing.TRIPLE)]
		public void CardTypes(string szCards, enum_ddz_paixing eType)
		{
			Assert.Equal(eType, Function_Poker.checkddzpokertype(Cards(szCards)));
		}

		/// <summary>
		/// The first string is the play on the table and the second the answer; an empty answer is
		/// accepted only after a real play, and the bomb rows show a bomb beating another type, a
		/// higher bomb beating a lower one, and the joker pair beating a bomb.
		/// </summary>
		[Theory]
		[InlineData("", "31", true)]
		[InlineData("", "", false)]
		[InlineData("31", "", true)]
		[InlineData("31", "41", true)]
		[InlineData("41", "31", false)]
		[InlineData("141", "151", true)]
		[InlineData("151", "161", true)]
		[InlineData("131", "11", true)]
		[InlineData("31 32", "41", false)]
		[InlineData("31 41 51 61 71", "41 51 61 71 81", true)]
		[InlineData("31 41 51 61 71", "41 51 61 71 81 91", false)]
		[InlineData("31 32 33 151", "41 42 43 31", true)]
		[InlineData("151 152", "31 32 33 34", true)]
		[InlineData("41 42 43 44", "31 32 33 34", false)]
		[InlineData("31 32 33 34", "41 42 43 44", true)]
		[InlineData("151 152 153 154", "161 171", true)]
		[InlineData("161 171", "151 152 153 154", false)]
		public void ComparingPlays(string szLast, string szPlay, bool bBeats)
		{
			Assert.Equal(bBeats, Function_Poker.bifdealddz(Cards(szLast), Cards(szPlay)));
		}

		// Hints in order, as ranks: the same type from low to high, then bombs, then the rocket; leading, each rank.
		[Theory]
		[InlineData("41", "31 51 52 161 171", "5|16|17|16 17")]
		[InlineData("31 32", "41 51 52 61 62 63 64", "5 5|6 6|6 6 6 6")]
		[InlineData("31 32 33 41", "51 52 53 61 71 72 73 81", "5 5 5 6|7 7 7 5")]
		[InlineData("41 42 43 44", "31 32 33 34 51 52 53 54 161 171", "5 5 5 5|16 17")]
		[InlineData("161 171", "31 32 33 34 151", "")]
		[InlineData("", "31 32 41 161", "3 3|4|16")]
		[InlineData("31 41 51 61 71", "41 51 61 71 81 91 151", "4 5 6 7 8|5 6 7 8 9")]
		public void Hints(string szLast, string szHand, string szHints)
		{
			Dictionary<byte, List<byte>> dictHints = Function_Poker.FindDDZPromptCards(Cards(szLast), Cards(szHand));
			// Each dictionary entry is one hint; sorting by key must give the expected order, and
			// each value lists ranks, so "5 5" is a pair of fives; with the joker pair on the
			// table nothing beats it and the list is empty.
			Assert.Equal(szHints, string.Join("|", dictHints.OrderBy(kv => kv.Key).Select(kv => string.Join(" ", kv.Value))));
			// The play button's enable check must be true exactly when at least one hint exists.
			Assert.Equal(dictHints.Count > 0, Function_Poker.bifDDZMoreEnable(Cards(szLast), Cards(szHand)));
		}

		// The play panel has GameSeat_1 (self), _2 (next to play) and _4 (the one before); nothing at 3 with 3 players.
		[Theory]
		[InlineData(1, 1, 1)]
		[InlineData(1, 2, 2)]
		[InlineData(1, 3, 4)]
		[InlineData(2, 3, 2)]
		[InlineData(2, 1, 4)]
		[InlineData(3, 1, 2)]
		[InlineData(3, 2, 4)]
		[InlineData(1, 0, 0)]
		[InlineData(1, 4, 0)]
		public void RelativeSeats(uint un32Self, uint un32Target, uint un32Relative)
		{
			// With three players, target seats outside 1..3, such as 0 or 4, give 0.
			Assert.Equal(un32Relative, Function_Poker.GetRelativeGameSeatID(3, un32Self, un32Target));
		}

		[Fact]
		public void ServerCardIds()
		{
			// Only the A and 2 ids change here (141 to 11, 151 to 21); jokers and other ranks keep
			// their ids and the order is kept.
			Assert.Equal(Cards("11 21 161 171 31 131"), Function_Poker.DDZPaiToServerPai(Cards("141 151 161 171 31 131")));
		}
	}
}
