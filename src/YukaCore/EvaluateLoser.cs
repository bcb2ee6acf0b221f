/*
 * An engine tuned to lose. Its score negates the corner and fixed-disc terms that the other
 * engines add, and adds 65536 for each disc the opponent has over the mover, while mobility still
 * counts in the mover's favour. Exact reading goes to ExactMin, and the end-of-game text reads a
 * lead for the opponent as success.
 */
namespace YukaCore
{
	public class EvaluateLoser : CheckAccureDiscs
	{
		#region IEvaluater って言うか、CheckAccureDiscsからの上書き。

		public override string Name {
			get {
				return "ローザ";
			}
		}

		public override string Comments {
			get {
				return "わざと負け";
			}
		}

		public override int ExactEntry(int up_limit, int low_limit, LeafCounter leafCounter) {
			return ExactMin(up_limit, low_limit, leafCounter);
		}

		public EvaluateLoser() {
		}

		public override EvaluateBase NewCopy() {
			EvaluateLoser evf = new EvaluateLoser();
			evf.CopyFrom(this);
			return evf;
		}

		public override int Evaluate() {
			CountAccure();

			int i;
			int count;

			int turn_pos_sco = 0;		// 自分の着手可能数
			int enemy_pos_sco = 0;		// 相手の着手可能数

			byte enemy_turn = Enemy;	// 相手の色

			count = counts[0];
			for(i = 0; i < count; ++i) {
				int place;
				place = spaceTable[i];
				// 相手空間を歪める着手を採用
				if(Feasible(place))
					++turn_pos_sco;
				// 相手空間を歪められる着手を未採用
				if(Feasible(place, enemy_turn))
					++enemy_pos_sco;
			}

			int score;		// 評価値
			// Example: the mover owns the pattern at one empty corner (-33554432 from
			// EvaluateAllCorner), fixed discs are 2 to 1, moves 5 to 7 and discs 20 to 25, giving
			// 33554432 - 16777216 - 131072 + 327680 = 16973824.
			score = -EvaluateAllCorner() - ((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24)
				+ ((turn_pos_sco - enemy_pos_sco) << 16) + ((counts[Enemy] - counts[turn]) << 16);
			return score;
		}

		// 四辺のべた
		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {
			if(board[corner] != pEmpty) {
				return 0;
			} else {
				// An empty corner scores only when its diagonal square and both edge squares
				// beside it hold one colour, giving 2 << 24, which is negative when that colour is
				// the mover's.
				byte cornerKey = board[corner + scanDirection1 + scanDirection2];
				if(cornerKey != pEmpty) {
					if(board[corner + scanDirection1] == cornerKey) {
						if(board[corner + scanDirection2] == cornerKey) {
							// cornerKey: 角にベタを用意できるコマ
							if(turn == cornerKey) {
								return -33554432;
							} else {
								return 33554432;
							}
						}
					}
				}
				return 0;
			}
		}

		private int EvaluateAllCorner() {
			return EvaluateACorner(10, 9, 1) +
				EvaluateACorner(73, -9, 1) +
				EvaluateACorner(17, 9, -1) +
				EvaluateACorner(80, -9, -1);
		}
		#endregion

		public override string MsgAtPass {
			get {
				return "：どこにも打てませーん (^-^)";
			}
		}

		public override string MsgByScoreMid(int score) {
			if(score < 0) {
				// 134217728 is 8 << 24 and 33554432 is 2 << 24.
				if(score < -134217728) {
					return "わざと負けるように打っているのにぃ（x_x)";
				} else if(score < -33554432) {
					return "勝っちゃう？";
				} else {
					return "むー(@_@)";
				}
			} else {
				if(score > 134217728) {
					return "負けそうだ♪ (^-^)";
				} else if(score > 33554432) {
					return "負けそうな予感♪";
				} else {
					return "ルンルン♪";
				}
			}

		}

		public override string MsgAtExact(int score) {
			score >>= 24;
			if(score == 64) {
				return "やった！完全全滅！";
			} else if(score > 55) {
				return "あとちょっとで全滅？";
			} else if(score > 0) {
				return "とりあえず私の負けです(^-^)";
			} else if(score < 0) {
				return "やだ、勝っちゃうかも(T_T)";
			} else {
				return "いや～ん、引き分け?(@_@)";
			}
		}

		public override string MsgAtGameEnd() {
			// d is the opponent's lead over the side to move, so d < 0 means this engine finished
			// ahead.
			int d = counts[Enemy] - counts[turn];
			if(d < 0) {
				return "私に負けるなんて、あなた何者？";
			} else if(d > 0) {
				return "よく頑張りました。";
			} else {
				return "やだ、引き分け？";
			}
		}
	}
}
