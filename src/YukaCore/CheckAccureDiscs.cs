/*
 * Tracks which discs can no longer be flipped and counts them for each colour. Each square keeps a
 * four-bit mask in unRevFlags, one bit per line through it, and a mask of 0x0F marks the square as
 * fixed. Init seeds the masks from the board edges. Reverse updates them after each real move
 * through corner scans, full-line checks and the recursive CheckFixed. CountAccure then turns the
 * masks into fixedDiscs, and CopyFrom copies both arrays along with the GameContext state so that
 * a search copy's masks match its board.
 */
using System;
using System.Collections.Generic;

namespace YukaCore
{
	// 確定石総数の差をみます。
	// 「EvaluatePower」を初期の探索で、終盤に「確定石総数の差」を使っていました。
	// 比較をしやすくするため、派生クラスを作っています。

	public class CheckAccureDiscs : EvaluateBase
	{
		// 反発力チェック用配列
		private byte[] unRevFlags;

		// 確定石
		public int[] fixedDiscs;

		/// <summary>
		/// Gives the bit for each of the eight DirectionTable entries; entries i and i + 4 share a
		/// bit, so a mask has four bits and 0x0F means all four lines are settled.
		/// </summary>
		private readonly byte[] unReversible = new byte[] { 0x01, 0x02, 0x04, 0x08, 0x01, 0x02, 0x04, 0x08 };

		// コンストラクタ
		/// <summary>エバリュエーション用基本クラスを初期化します。</summary>
		public CheckAccureDiscs() {
			// The 91 entries cover every board index; playable squares are i + j * 9 with i and j
			// from 1 to 8, and fixedDiscs is indexed by board value.
			unRevFlags = new byte[91];
			fixedDiscs = new int[3];
		}

		#region IEvaluater メンバ

		public override void Init()
		{
			int i, j;

			base.Init();

			// Every index starts fully set, so a non-playable neighbour always passes IsFixed when
			// CheckFixed looks at it.
			for(i = 0; i < 91; ++i) {
				unRevFlags[i] = 0x0F;
			}

			for(i = 1; i < 9; ++i) {
				for(j = 1; j < 9; ++j) {
					unRevFlags[i + j * 9] = 0;
				}
			}
			// Each call also sets its corner to 0x0F, so IsFixed holds for a corner even while it
			// is empty.
			InitUnRevFlags(10, 9);
			InitUnRevFlags(73, 1);
			InitUnRevFlags(80, -9);
			InitUnRevFlags(17, -1);

			// 確定石
			fixedDiscs[1] = 0;
			fixedDiscs[2] = 0;
		}

		public void CopyFrom(CheckAccureDiscs src) {
			CopyFromGC(src);
			src.unRevFlags.CopyTo(unRevFlags, 0);
			src.fixedDiscs.CopyTo(fixedDiscs, 0);
		}

		// マスが埋まっていて、更にそのマスがFixed（確定石）かどうか。
		protected bool IsFixed(int move) {
			// Reads only the mask and not the board, so callers that need a disc must test for an
			// empty square themselves, as CheckFixed does.
			return unRevFlags[move] == 0x0F;
		}

		private void InitUnRevFlags(int corner, int scanDirection) {
			int i;
			int j;
			int r;
			int pointer;

			// corner
			unRevFlags[corner] = 0x0F;
			// The wall bits are worked out once from the first square beside the corner and copied
			// to the six squares before the far corner, since every square on one edge faces the
			// wall in the same directions; for example, corner 10 with step 9 covers 19, 28, ...
			// 64.
			pointer = corner + scanDirection;
			r = 0;
			for(i = 0; i < 8; ++i) {
				if(board[pointer + DirectionTable[i]] == pWall) {
					r |= unReversible[i];
				}
			}
			for(j = 0; j < 6; ++j) {
				unRevFlags[pointer] = (byte)r;
				pointer += scanDirection;
			}
		}

		/// <summary>
		/// A disc becomes fixed once every line through it is settled, either by a bit already in
		/// its mask or by a fixed neighbour whose board value shares a bit with its own; recursion
		/// ends because a call only recurses right after turning a square fixed, which happens at
		/// most once per square.
		/// </summary>
		private void CheckFixed(int move) {
			// すでに"Fixed"になっているか、空きマスだったら“何もしない”。
			if(board[move] == pEmpty || IsFixed(move)) {
				return;
			}

			int i;
			int dirPos;
			int posNear;
			byte powRev;

			powRev = 0;

			for(i = 0; i < 8; ++i) {
				dirPos = DirectionTable[i];
				posNear = move + dirPos;
				// 近接マスが確定石色の場合
				if(IsFixed(posNear) &&
					(board[posNear] & board[move]) != 0) {
					powRev |= unReversible[i];
				}
			}

			if((powRev | unRevFlags[move]) == 15) {
				unRevFlags[move] = 0x0F;

				for(i = 0; i < 8; ++i) {
					dirPos = DirectionTable[i];
					CheckFixed(move + dirPos);
				}
			}
		}

		/// <summary>
		/// 現在の局面でmoveに石を置いた局面に変化させます。
		/// </summary>
		/// <param name="move">石を置く位置</param>
		/// <returns>ひっくり返した石の数</returns>
		public override int Reverse(int move) {
			int status = FastReverse(move);
			// An illegal move changes nothing here either, so a search can try the next square.
			if(status == 0) {
				return status;
			}
			// ここから 反発力チェック
			switch(move) {
				// A move on one of the four corner squares first scans the two edges from that
				// corner.
				case 10:
					ScanCorner(10, 9, 1);
					break;
				case 73:
					ScanCorner(73, -9, 1);
					break;
				case 17:
					ScanCorner(17, 9, -1);
					break;
				case 80:
					ScanCorner(80, -9, -1);
					break;
			}

			CheckFixed(move);


			// For the four distinct line bits, both halves of the line through the move are walked
			// to the border, and each disc is rechecked on the way; an empty square ends the walk
			// and marks that half as open.
			for(int i = 0; i < 4; ++i) {
				byte isUnRev, isUnRev2;
				int dirPos = DirectionTable[i];
				int pointer;

				isUnRev = 1;
				// 左側スキャン
				for(pointer = move + dirPos; board[pointer] != pWall; pointer += dirPos) {	// 番兵
					CheckFixed(pointer);
					if(board[pointer] == pEmpty) {
						isUnRev = 0;
						break;
					}
				}

				isUnRev2 = 1;
				// 右側スキャン
				for(pointer = move - dirPos; board[pointer] != pWall; pointer -= dirPos) {	// 番兵
					CheckFixed(pointer);
					if(board[pointer] == pEmpty) {
						isUnRev2 = 0;
						break;
					}
				}

				// With no empty square on either side the line is full, so its bit is set on the
				// move and on every square of the line, and each is rechecked.
				if(isUnRev * isUnRev2 == 1) {
					unRevFlags[move] |= unReversible[i];
					CheckFixed(move);

					for(pointer = move - dirPos; board[pointer] != pWall; pointer -= dirPos) {	// 番兵
						unRevFlags[pointer] |= unReversible[i];
						CheckFixed(pointer);
					}

					for(pointer = move + dirPos; board[pointer] != pWall; pointer += dirPos) {	// 番兵
						unRevFlags[pointer] |= unReversible[i];
						CheckFixed(pointer);
					}
				}
			}

			return status;
		}

		/// <summary>
		/// 角に石が置かれた場合”Fixed"なマス目フラグを立てます。
		/// </summary>
		/// <param name="corner"></param>
		/// <param name="scanDirection1"></param>
		/// <param name="scanDirection2"></param>
		private void ScanFixedDiscs(int corner, int scanDirection1, int scanDirection2) {
			// Marks a staircase of discs of the corner's colour, and each row along scanDirection1
			// marks at most one fewer than the previous row.
			byte color;
			int rowLimit;

			color = board[corner];
			rowLimit = 8;

			int pointer;
			for(pointer = corner; board[pointer] == color; pointer += scanDirection2) {
				int n;
				n = 0;
				for(int pointer2 = pointer; board[pointer2] == color; pointer2 += scanDirection1) {
					// Example: rows of 3 and then 5 matching discs mark 3 and then 2; a first row
					// of 8 marks 7, because the eighth step breaks before it marks anything.
					if(--rowLimit <= 0) {
						break;
					}
					++n;
					unRevFlags[pointer2] = 15;
				}
				rowLimit = n;
			}
		}

		private void ScanCorner(int corner, int scanDirection1, int scanDirection2) {
			if(board[corner] == pEmpty) {
				return;
			}

			// Running both orders covers both edges that meet at the corner.
			ScanFixedDiscs(corner, scanDirection1, scanDirection2);
			ScanFixedDiscs(corner, scanDirection2, scanDirection1);
		}




		/// <summary>
		/// 確定石の数を数えます。
		/// </summary>
		public void CountAccure() {
			// 確定石
			fixedDiscs[1] = 0;
			fixedDiscs[2] = 0;

			int i, j;
			for(i = 1; i < 9; ++i) {
				for(j = 1; j < 9; ++j) {
					if(IsFixed(i + j * 9)) {
						// Adds one to the entry for the board value of each square whose mask is
						// 0x0F.
						++fixedDiscs[(board[i + j * 9])];
					}
				}
			}
		}

		#endregion
	}
}
