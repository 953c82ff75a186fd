using System;
using System.Text;
using Common.Logic;
using Framework;
using Xunit;

namespace Tests
{
	// The first-commit rules the jobs rest on that no job reaches in full: mahjong seat mapping and tile names
	// (Function_TotalMJ), the message buffer's string and past-the-data paths (Framework_MemBuffer/CMsg), and the
	// number and time texts of Framework_CUtils. Pure functions only.
	public class RulesTests
	{
		// Relative seats: 1 self, 2 next, 3 opposite, 4 the one before; with 3 players the third seat shows at 4 and
		// seat 4 is nobody (0). TotalMJ_MainWorld turns a local seat back with GetServerSideGameSeatID.
		[Theory]
		[InlineData(4u, 1u, 1u, 1u)]
		[InlineData(4u, 3u, 1u, 3u)]
		[InlineData(4u, 2u, 1u, 4u)]
		[InlineData(3u, 1u, 3u, 4u)]
		[InlineData(3u, 3u, 1u, 2u)]
		[InlineData(3u, 2u, 1u, 4u)]
		[InlineData(3u, 1u, 4u, 0u)]
		public void MjSeats(uint un32PlayerNum, uint un32Self, uint un32Target, uint un32Relative)
		{
			Assert.Equal(un32Relative, Function_TotalMJ.GetRelativeGameSeatID(un32PlayerNum, un32Self, un32Target));
			if (0 != un32Relative)
			{
				Assert.Equal(un32Target, Function_TotalMJ.GetServerSideGameSeatID(un32PlayerNum, un32Self, un32Relative));
			}
		}

		// Tile ids are suit*10+value: 1x 万 (Crak), 2x 筒 (Dot), 3x 条 (Bam), 4x 字 (Zi), 5x 风 (Wind); 0 is the blank
		// back; anything past 59 has no sprite.
		[Theory]
		[InlineData(0, "Dragon_Blank", 0)]
		[InlineData(11, "Crak_1", 10)]
		[InlineData(25, "Dot_5", 20)]
		[InlineData(39, "Bam_9", 30)]
		[InlineData(41, "Zi_1", 40)]
		[InlineData(53, "Wind_3", 50)]
		[InlineData(61, null, 60)]
		public void MjTiles(byte bCardID, string szSprite, int n32Cate)
		{
			Assert.Equal(szSprite, Function_TotalMJ.GetMJSpriteNameByCardID(bCardID));
			Assert.Equal((EMJCate_TotalMJ)n32Cate, Function_TotalMJ.GetMJCate(bCardID));
		}

		// Add(string, from, to) writes uint (bytes + 1), the bytes, a zero; null text or an encoding it does not handle
		// gives -1 and writes nothing. GetString past the written data gives null and leaves the read cursor, as does
		// GetBytesArray; GetByte past the data throws.
		[Theory]
		[InlineData("牌AB", "utf-8", 0)]
		[InlineData(null, "utf-8", -1)]
		[InlineData("AB", "utf-32", -1)]
		public void MsgStrings(string szText, string szEncoding, int n32Ret)
		{
			Encoding pcEncoding = "utf-8" == szEncoding ? Encoding.UTF8 : Encoding.UTF32;
			CMsg pcMsg = new CMsg(8);
			Assert.Equal(n32Ret, pcMsg.Add(szText, pcEncoding, pcEncoding));
			if (0 != n32Ret)
			{
				Assert.Equal(CMsg.s_n32MsgHeaderSize, pcMsg.GetSize());
				return;
			}
			pcMsg.Add(7);
			uint un32Len = pcMsg.GetUInt32();
			Assert.Equal(6u, un32Len);
			Assert.Equal(8 + 4 + 6 + 4, pcMsg.GetSize());
			Assert.Equal(szText + "\0", pcMsg.GetString(un32Len));
			int n32ReadPos = pcMsg.GetReadPos();
			Assert.Null(pcMsg.GetString(5));
			Assert.False(pcMsg.GetBytesArray(new byte[5], 5));
			Assert.Equal(n32ReadPos, pcMsg.GetReadPos());
			Assert.Equal(7, pcMsg.GetInt32());
			Assert.Throws<OverflowException>(() => pcMsg.GetByte());
		}

		// The UI's big-number text: with floatA, 10万 and up shows one decimal of 万, 100万 and up whole 万, 1亿 and
		// up one decimal of 亿; without it, 1万 and up whole 万 and 1亿 and up whole 亿, truncated.
		[Theory]
		[InlineData(99999L, true, "99999")]
		[InlineData(150000L, true, "15.0万")]
		[InlineData(1234567L, true, "123万")]
		[InlineData(123456789L, true, "1.2亿")]
		[InlineData(9999L, false, "9999")]
		[InlineData(99999L, false, "9万")]
		[InlineData(199999999L, false, "1亿")]
		public void BigNumberText(long n64Number, bool bFloat, string szText)
		{
			Assert.Equal(szText, Framework_CUtils.BIgNumberToZHStr(n64Number, bFloat));
		}

		// GetDateMilliseconds undoes GetDateTime (milliseconds since the epoch) apart from the dropped milliseconds.
		[Theory]
		[InlineData(1500L, 1000L)]
		public void DateMilliseconds(long n64Stamp, long n64Back)
		{
			Assert.Equal(n64Back, Framework_CUtils.GetDateMilliseconds(Framework_CUtils.GetDateTime(n64Stamp)));
		}
	}
}
