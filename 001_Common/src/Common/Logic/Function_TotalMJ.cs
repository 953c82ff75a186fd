/*
 * Static mahjong helpers for the table view. They decode card IDs into suit, face value and sprite
 * name, and convert between server seat numbers and seats relative to the local player. They also
 * compute wall layout numbers, deal start positions, skip offsets, dice rotations and the first
 * tile to draw. The wall helpers only handle a 108-tile set split into walls of 28, 26, 28 and 26
 * tiles numbered 1 to 108, and return 0 for any other total.
 */
using UnityEngine;

namespace Common.Logic
{
	/// <summary>
	/// 棋牌类游戏的公共方法集合
	/// </summary>
	public class Function_TotalMJ
	{
		/// <summary>
		/// The tens digit is the suit and the ones digit the face value: card 23 gives (23 / 10) *
		/// 10 = 20 here, and GetMJValue(23) gives 3.
		/// </summary>
		public static EMJCate_TotalMJ GetMJCate(byte bCardID)
		{
			return (EMJCate_TotalMJ)((bCardID / 10) * 10);
		}

		/// <summary>
		/// 获取当前游戏玩家相对座位ID：0表示消失，1=下左，2=上，3=右上，4=下右
		/// </summary>
		public static uint GetRelativeGameSeatID(uint un32GameRoomPlayerNum, uint un32SelfGameSeatID, uint un32TarGameSeatID)
		{
			// In C#'s default unchecked arithmetic, 1 - self on uint wraps and the int cast turns
			// it back negative. Example: self 2, target 1 gives -1 + 1 = 0, which in a 4-player
			// room becomes 4. Self 2, target 2 gives 1, so the local player always maps to 1.
			int n32RelativeGameSeatID = ((int)(1 - un32SelfGameSeatID)) + ((int)un32TarGameSeatID);
			if (0 >= n32RelativeGameSeatID)
			{
				if (3 == un32GameRoomPlayerNum)
				{
					n32RelativeGameSeatID += (int)un32GameRoomPlayerNum;
				}
				else
				{
					n32RelativeGameSeatID += (int)4;
				}
			}

			// Anything above 4 becomes 0, the hidden seat. Example: self 0, target 4 gives 5, so 0
			// here.
			if (4 < n32RelativeGameSeatID)
			{
				n32RelativeGameSeatID = 0;
			}

			// In 3-player rooms a result of 3 is moved to 4, so the three players use relative
			// seats 1, 2 and 4. Example: self 1, target 3 gives 3, then 4.
			if (3 == un32GameRoomPlayerNum && 4 != un32TarGameSeatID && 0 != un32SelfGameSeatID &&
				3 == n32RelativeGameSeatID)
			{
				n32RelativeGameSeatID = 4;
			}

			// Server seat 4 does not exist in a 3-player room, so it is always hidden.
			if (3 == un32GameRoomPlayerNum && 4 == un32TarGameSeatID)
			{
				n32RelativeGameSeatID = 0;
			}

			// Example: 4 players, self 0, target 4: 1 + 4 = 5, reset to 0 above, then set to 1
			// here.
			if (4 == un32GameRoomPlayerNum &&
				0 == un32SelfGameSeatID && 0 == n32RelativeGameSeatID)
			{
				n32RelativeGameSeatID = 1;
			}

			return (uint)n32RelativeGameSeatID;
		}

		/// <summary>
		/// 获取服务器真实座位ID
		/// </summary>
		public static uint GetServerSideGameSeatID(uint un32GameRoomPlayerNum, uint un32SelfGameSeatID, uint un32LocalGameSeatID)
		{
			// Inverse by search: tries server seats 1 to 4 and returns the first whose relative
			// seat matches, or 0 if none does. When several seats map to the same value, the
			// lowest one wins.
			for (uint i = 0; i < 4; ++i)
			{
				var tar = i + 1;
				if (un32LocalGameSeatID == Function_TotalMJ.GetRelativeGameSeatID(un32GameRoomPlayerNum, un32SelfGameSeatID, tar))
				{
					return tar;
				}
			}

			return 0;
		}
		/// <summary>
		/// 根据卡片ID，获取其对应的Sprite名称
		/// </summary>
		public static string GetMJSpriteNameByCardID(byte bCardID)
		{
			string pszMJSpriteName = null;
			// The tens band picks the prefix and the ones digit the number. Card 0 is the blank,
			// 11 gives "Crak_1", 35 gives "Bam_5", and 1 to 9 also get "Crak_". IDs above 59
			// return null.
			int n32NameLastNumber = bCardID % 10;

			if (0 == bCardID)
			{
				pszMJSpriteName = "Dragon_Blank";
			}
			else if (bCardID <= 19)
			{
				pszMJSpriteName = "Crak_" + n32NameLastNumber;
			}
			else if (bCardID <= 29)
			{
				pszMJSpriteName = "Dot_" + n32NameLastNumber;
			}
			else if (bCardID <= 39)
			{
				pszMJSpriteName = "Bam_" + n32NameLastNumber;
			}
			else if (bCardID <= 49)
			{
				pszMJSpriteName = "Zi_" + n32NameLastNumber;
			}
			else if (bCardID <= 59)
			{
				pszMJSpriteName = "Wind_" + n32NameLastNumber;
			}

			return pszMJSpriteName;
		}

		/// <summary>
		/// 根据卡片ID，获取其对应的值
		/// </summary>
		public static byte GetMJValue(byte bCardID)
		{
			return (byte)(bCardID % 10);
		}

		/// <summary>
		/// 获取码牌发牌跳空位的尺寸
		/// </summary>
		public static Vector3 GetArrangeSkipSize(uint un32RelativeGameSeatID, Vector3 sBoundSize, float fSkipTimes)
		{
			Vector3 sCellSkipBoundSize = Vector3.zero;
			// Seats 1 and 3 step along x in opposite directions, and seats 2 and 4 along z. Every
			// step uses the tile width sBoundSize.x: width 2 with skip 1.5 gives (-3, 0, 0) for
			// seat 3. Other seat values give the zero vector.
			if (1 == un32RelativeGameSeatID)
			{
				sCellSkipBoundSize.x = sBoundSize.x * fSkipTimes;
			}
			else if (2 == un32RelativeGameSeatID)
			{
				sCellSkipBoundSize.z = (sBoundSize.x * fSkipTimes);
			}
			else if (3 == un32RelativeGameSeatID)
			{
				sCellSkipBoundSize.x = -(sBoundSize.x * fSkipTimes);
			}
			else if (4 == un32RelativeGameSeatID)
			{

				sCellSkipBoundSize.z = -(sBoundSize.x * fSkipTimes);
			}

			return sCellSkipBoundSize;
		}

		/// <summary>
		/// 获取Dice对应的正面朝上欧拉角
		/// </summary>
		public static Vector3 GetDiceEulerByValue(byte bDiceValue)
		{
			// Values 1 to 5 map to fixed rotations; any other value, 6 included, returns the zero
			// rotation.
			Vector3 sEuler = Vector3.zero;
			if (1 == bDiceValue)
			{
				sEuler.x = 180;
			}
			else if (2 == bDiceValue)
			{
				sEuler.x = 180;
				sEuler.z = 270;
			}
			else if (3 == bDiceValue)
			{
				sEuler.x = 270;
				sEuler.z = 270;
			}
			else if (4 == bDiceValue)
			{
				sEuler.x = 180;
				sEuler.z = 90;
			}
			else if (5 == bDiceValue)
			{
				sEuler.x = 90;
				sEuler.z = 90;
			}

			return sEuler;
		}

		/// <summary>
		/// 获取真实的座位ID
		/// </summary>
		public static uint GetRealGameSeatID(uint un32GameSeatID, uint un32MaxGameSeatNum)
		{
			// Wraps any seat into 1..max: seat 5 with max 4 gives 1, and seat 8 gives 8 % 4 = 0,
			// which becomes 4. A max of 0 returns 0 before the modulo, which would otherwise
			// divide by zero.
			if (0 == un32MaxGameSeatNum)
			{
				return 0;
			}

			uint un32RealGameSeatID = un32GameSeatID % un32MaxGameSeatNum;
			if (0 == un32RealGameSeatID)
			{
				un32RealGameSeatID = un32MaxGameSeatNum;
			}

			return un32RealGameSeatID;
		}

		/// <summary>
		/// 获取发牌动画开始位置
		/// </summary>
		public static Vector3 GetDealMJPaiBeginPos(uint un32GameSeatID, Vector3 sBoundSize)
		{
			Vector3 sBeginPos = Vector3.zero;
			if (1 == un32GameSeatID)
			{
				// Starts half a 36-tile row from the centre plus an offset. With tile width 1,
				// seat 1 starts at x = -18 - 0.5 = -18.5 and seat 3 at x = 18 + 1 = 19. y is
				// always the tile height.
				sBeginPos.x = (-sBoundSize.x * 36) / 2 - sBoundSize.x / 2;
			}
			else if (2 == un32GameSeatID)
			{
				sBeginPos.z = (-sBoundSize.x * 36) / 2 - sBoundSize.x;
			}
			else if (3 == un32GameSeatID)
			{

				sBeginPos.x = (sBoundSize.x * 36) / 2 + sBoundSize.x;
			}
			else if (4 == un32GameSeatID)
			{
				sBeginPos.z = (sBoundSize.x * 36) / 2 + sBoundSize.x;
			}

			sBeginPos.y = sBoundSize.y;

			return sBeginPos;
		}

		/// <summary>
		/// 根据卡片ID和庄家GameSeatID和总牌数，获取对应的GameSeatID
		/// </summary>
		public static uint GetTableMJGameSeatIDByMJNO(uint un32GamePlayWayTotalMJPaiNum, uint un32GameBankerLocalGameSeatID, byte bMJNO)
		{
			// Tiles 1-28 lie on the banker's wall, 29-54 one seat back, 55-82 two back and 83-108
			// three back. Results below 1 wrap by adding 4: banker 2 and tile 60 give 0, then 4.
			// With uint wrap, banker 1 and tile 100 give -2, then 2. Tile 0 also lands in the
			// first band.
			int n32GameSeatID = 0;
			if (108 == un32GamePlayWayTotalMJPaiNum)
			{
				if (bMJNO <= 28)
				{
					n32GameSeatID = (int)un32GameBankerLocalGameSeatID;
				}
				else if (bMJNO <= 54)
				{
					n32GameSeatID = (int)(un32GameBankerLocalGameSeatID - 1);
				}
				else if (bMJNO <= 82)
				{
					n32GameSeatID = (int)(un32GameBankerLocalGameSeatID - 2);
				}
				else if (bMJNO <= 108)
				{
					n32GameSeatID = (int)(un32GameBankerLocalGameSeatID - 3);
				}

				if (0 >= n32GameSeatID)
				{
					n32GameSeatID += 4;
				}
			}

			return (uint)n32GameSeatID;
		}

		/// <summary>
		/// 根据卡片ID和总牌数，获取对应的座位上的牌数
		/// </summary>
		public static uint GetTableMJGameSeatNumByMJNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
		{
			// Wall sizes 28 + 26 + 28 + 26 add up to the 108 tiles; these bands match
			// GetTableMJGameSeatBeginNO.
			uint un32GamSeatMJNum = 0;
			if (108 == un32GamePlayWayTotalMJPaiNum)
			{
				if (bMJNO <= 28)
				{
					un32GamSeatMJNum = 28;
				}
				else if (bMJNO <= 54)
				{
					un32GamSeatMJNum = 26;
				}
				else if (bMJNO <= 82)
				{
					un32GamSeatMJNum = 28;
				}
				else if (bMJNO <= 108)
				{
					un32GamSeatMJNum = 26;
				}
			}

			return un32GamSeatMJNum;
		}

		/// <summary>
		/// 根据卡片ID和总牌数，获取对应的座位上的起始位置ID
		/// </summary>
		public static byte GetTableMJGameSeatBeginNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
		{
			byte bBeginNO = 0;
			if (108 == un32GamePlayWayTotalMJPaiNum)
			{
				if (bMJNO <= 28)
				{
					bBeginNO = 1;
				}
				else if (bMJNO <= 54)
				{
					bBeginNO = 29;
				}
				else if (bMJNO <= 82)
				{
					bBeginNO = 55;
				}
				else if (bMJNO <= 108)
				{
					bBeginNO = 83;
				}
			}

			return bBeginNO;
		}

		/// <summary>
		/// 根据座位ID，获取座位上的起始位置ID
		/// </summary>
		public static byte GetTableMJBeginNOByGameSeatID(uint un32GameSeatID)
		{
			// Same first tile numbers as GetTableMJGameSeatBeginNO, looked up by wall seat instead
			// of tile number; any seat outside 1 to 4 gives 0.
			byte bBeginNO = 0;
			if (1 == un32GameSeatID)
			{
				bBeginNO = 1;
			}
			else if (2 == un32GameSeatID)
			{
				bBeginNO = 29;
			}
			else if (3 == un32GameSeatID)
			{
				bBeginNO = 55;
			}
			else if (4 == un32GameSeatID)
			{
				bBeginNO = 83;
			}

			return bBeginNO;
		}

		/// <summary>
		/// 根据骰子数和庄家ID，获取对应的第一张牌的NO
		/// </summary>
		public static byte GetPickMJNOByDice(uint un32ZhuangJiaGameSeatID, byte bDice1, byte bDice2)
		{
			// Example: banker 1 with dice 3 and 5 gives a total of 8 and (1 + 8 - 1) % 4 = 0, so
			// seat 4, whose wall begins at 83. The smaller die 3 times 2 adds 6, giving tile 89.
			uint un32TotalNum = ((uint)bDice1) + ((uint)bDice2);
			uint un32TarGameSeatIDNumOffset = (un32ZhuangJiaGameSeatID + un32TotalNum - 1) % 4;
			if (0 == un32TarGameSeatIDNumOffset)
			{
				un32TarGameSeatIDNumOffset = 4;
			}

			byte bTarGameSeatBeginNO = Function_TotalMJ.GetTableMJBeginNOByGameSeatID(un32TarGameSeatIDNumOffset);
			byte bPickMJCardNO = (byte)(((bDice1 < bDice2) ? bDice1 : bDice2) * 2 + (bTarGameSeatBeginNO));

			return bPickMJCardNO;
		}

		/// <summary>
		/// 获取下一个服务器的操作位置
		/// </summary>
		public static uint GetNextOPGameSeatID(uint un32CurGameSeatID, int n32MaxGameSeatInGameRoom)
		{
			// Wraps past the last seat back to 1: seat 4 of 4 gives 1.
			uint un32NextOperateGameSeatID = un32CurGameSeatID + 1;
			if (un32NextOperateGameSeatID > (uint)n32MaxGameSeatInGameRoom)
			{
				un32NextOperateGameSeatID = 1;
			}

			return un32NextOperateGameSeatID;
		}

		public static string GetHuPaiCateName(EMJHuPaiCate_TotalMJ eMJHuPaiCate)
		{
			return "";
		}

		/// <summary>
		/// Only JLMJ with play way 1 has a name here; everything else returns null.
		/// </summary>
		public static string GetGamePlayWayName(EGameKindID eGameKndID, int n32GamePlayWayID)
		{
			if (EGameKindID.eGameKindID_JLMJ == eGameKndID
				&& 1 == n32GamePlayWayID)
			{
				return "吉林麻将";
			}

			return null;
		}
	}
}
