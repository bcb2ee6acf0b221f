/*
 * An engine that assumes a greedy opponent. MinEntry starts at MihokonEnemyTurn, which plays the
 * reply that flips the most discs; MihokonMax then tries each own move and keeps the highest
 * score. The two call each other and lower depth by one per call, without alpha-beta bounds.
 * Leaves combine the disc difference, X- and C-square weights around empty corners, and fixed
 * discs, with the opponent's fixed discs weighted 256 times its own. Exact reading goes to
 * ExactMin.
 */
using System;

namespace YukaCore
{
	public class DummyForMihokon : CheckAccureDiscs
	{
		/// <summary>コンストラクタ</summary>
		public DummyForMihokon() {
		}

		public override string Name {
			get { return "みほこん"; }
		}

		public override EvaluateBase NewCopy() {
			DummyForMihokon evf = new DummyForMihokon();
			evf.CopyFrom(this);
			return evf;
		}

		public override int ExactEntry(int up_limit, int low_limit, LeafCounter leafCounter) {
			return ExactMin(up_limit, low_limit, leafCounter);
		}


		public override int MinEntry(int up_limit, int low_limit, int depth, LeafCounter lc) {
			return MihokonEnemyTurn(depth, lc);
		}
		public int MihokonMax(int depth, LeafCounter lc) {
			int value;
			DummyForMihokon me;
			if(depth > 0) {
				int spaceCount;

				// -max_score_value stands for "no legal move found yet".
				value = -max_score_value;

				// One copy is reused for every try and reset with CopyFrom after each legal move,
				// so each try starts from this position.
				me = (DummyForMihokon)NewCopy();
				spaceCount = me.SpaceCount;

				for(int i = 0; i < spaceCount; ++i) {
					if(lc.ForceBreak) {
						return value;
					}
					int spacePlace = me.SpaceTable(i);
					// 指した場合
					if(me.Reverse(spacePlace) != 0) {
						int score = me.MihokonEnemyTurn(depth - 1, lc);
						if(score > value) {
							value = score;
						}
						me.CopyFrom(this);
					}
				}

				// 手が存在しなかったら。
				if(value == -max_score_value) {
					// パス出来るなら。
					if(me.PassCount == 0) {
						me.Pass();
						value = me.MihokonEnemyTurn(depth - 1, lc);
					} else {
						// Example: with 40 own discs and 24 opposing discs this gives 2621440 -
						// 402653184 = -400031744, so each opposing disc outweighs 256 of its own.
						++lc.leaves;
						value = Counts(turn) * 65536 - Counts(Enemy) * 16777216;
					}
				}
				return value;
			}
			++lc.leaves;
			CountAccure();
			// Example: a disc lead of 2, a corner term of -2 (-256 after << 7), 3 own fixed discs
			// (196608) and 1 opposing fixed disc (16777216) give -16580862.
			return (Counts(turn) - Counts(Enemy)) + (EvaluateAllCorner() << 7) + (fixedDiscs[turn] << 16) - (fixedDiscs[Enemy] << 24);
		}

		public int MihokonEnemyTurn(int depth, LeafCounter lc) {
			int maxScore;	// 一番良さそうな手を探すために暫定的な最大値
			int score;		// その手の評価値

			int bestMove;
			int spaceCount;

			// Any CountReverse result above -64 replaces the best, and with no empty squares
			// bestMove stays 0.
			maxScore = -64;
			bestMove = 0;

			spaceCount = SpaceCount;

			for(int i = 0; i < spaceCount; ++i) {
				int spacePlace = SpaceTable(i);
				score = CountReverse(spacePlace);
				if(score > maxScore) {
					maxScore = score;
					bestMove = spacePlace;
				}
			}

			DummyForMihokon me = (DummyForMihokon)NewCopy();
			// A reply that flips nothing is no move, so the opponent passes.
			if(bestMove == 0 || me.Reverse(bestMove) == 0) {
				me.Pass();
			}

			// The greedy reply and this call each lower depth by one.
			return me.MihokonMax(depth - 1, lc);
		}

		#region 評価関数

		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {
			if(board[corner] == pEmpty) {
				return EvaluateOpenCorner(corner, scanDirection1, scanDirection2) +
					EvaluateOpenCorner(corner, scanDirection2, scanDirection1);
			} else {
				return 0;
			}
		}

		private int EvaluateAllCorner() {
			return
				EvaluateACorner(10, 9, 1) +
				EvaluateACorner(73, -9, 1) +
				EvaluateACorner(17, 9, -1) +
				EvaluateACorner(80, -9, -1);
		}

		private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {
			int pointer;    // 走査に使う

			pointer = corner + scanDirectionMajor;

			// ９入篭もりの場合
			if(board[pointer + scanDirectionMinor] != pEmpty) {
				int score = -1;
				if(board[pointer + scanDirectionMinor] != turn) {
					return -score;
				} else {
					return score;
				}
			}

			byte color = board[pointer];
			if(color != pEmpty) {
				if(color == turn) {
					return -2;
				} else {
					return 2;
				}
			} else {
				return 0;
			}
		}
		#endregion

		public override string MsgAtPass {
			get {
				return ":どこにも打てない(^-^)";
			}
		}

		/// <summary>
		/// The sign mapping is the reverse of the last two branches in EvaluateBase.
		/// </summary>
		public override string MsgByScoreMid(int score) {
			if(score >= 0) {
				return "むー(@_@)";
			} else {
				return "ルンルン♪";
			}
		}

		public override string MsgAtExact(int score) {
			// After the shift, 64 is the largest disc margin possible.
			score >>= 24;
			if(score == 64) {
				return "やった！完全全滅！";
			} else if(score > 55) {
				return "あとちょっとで全滅かと思った。";
			} else if(score > 0) {
				return "とりあえず私の負けです(^-^)";
			} else if(score < 0) {
				return "やだ、勝っちゃうかも(T_T)";
			} else {
				return "いや～ん、引き分け?(@_@)";
			}
		}
	}
}
