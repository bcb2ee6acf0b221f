/*
 * An engine that scores depth-0 positions by the edge patterns around empty corners, the
 * fixed-disc difference << 24 and the difference in legal moves << 16. Its corner code follows the
 * same cases and numbers as EvaluateExpert's. It measures the run of one colour that starts beside
 * the corner, checks the X square and the disc that ends the run, then counts the empties up to
 * the next disc or the border and picks a score from a fixed table.
 */
namespace YukaCore
{
	sealed class EvaluateMiddle2 : CheckAccureDiscs
	{
		#region IEvaluater メンバ

		public override string Name {
			get {
				return "百恵";
			}
		}

		public override string Comments {
			get {
				return "中級＋";
			}
		}

		public override EvaluateBase NewCopy() {
			EvaluateMiddle2 evf = new EvaluateMiddle2();
			evf.CopyFrom(this);
			return evf;
		}

		public override int Evaluate() {
			// Either side being out of discs returns the extreme score at once.
			if(counts[turn] == 0) {
				return -max_score_value;
			}
			if(counts[Enemy] == 0) {
				return max_score_value;
			}
			CountAccure();

			int i;
			int count;

			int turn_pos_sco = 0;		// 自分の着手可能数
			int enemy_pos_sco = 0;		// 相手の着手可能数

			byte enemy_turn = Enemy;	// 相手の色

			// Each of the counts[0] empty squares in spaceTable is tested once for each colour.
			count = counts[0];
			for(i = 0; i < count; ++i) {
				int place = spaceTable[i];
				// 相手空間を歪める着手を採用
				if(Feasible(place)) {
					++turn_pos_sco;
				}
				// 相手空間を歪められる着手を未採用
				if(Feasible(place, enemy_turn)) {
					++enemy_pos_sco;
				}
			}

			int pScore;		// 評価値
			pScore = EvaluateAllCorner() + ((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24) +
				((turn_pos_sco - enemy_pos_sco) << 16);
			return pScore;
		}

		private int EvaluateAllCorner() {
			return
				EvaluateACorner(10, 9, 1) +
				EvaluateACorner(73, -9, 1) +
				EvaluateACorner(17, 9, -1) +
				EvaluateACorner(80, -9, -1);
		}

		private int EvaluateACorner(int corner, int scanDir1, int scanDir2) {
			if(board[corner] == pEmpty) {
				return EvaluateOpenCorner(corner, scanDir1, scanDir2) +
					EvaluateOpenCorner(corner, scanDir2, scanDir1);
			} else {
				return 0;
			}
		}

		private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {
			int pointer;

			byte color;
			byte cornerNear;

			// pointer starts on the edge square beside the corner, and cornerNear is the X square
			// one step further along scanDirectionMinor.
			pointer = corner + scanDirectionMajor;
			color = board[pointer];
			cornerNear = board[pointer + scanDirectionMinor];

			int runLength = 0;
			if(color != pEmpty) {
				runLength = 1;
				pointer += scanDirectionMajor;
				while(board[pointer] == color) {
					pointer += scanDirectionMajor;
					++runLength;
				}
				// A run that reaches the border leaves pointer on the wall with runLength 0.
				if(board[pointer] == pWall) {
					runLength = 0;
				}
			}

			// When an opposing disc caps the run and that opponent is to move, the run length <<
			// 24 alone is the score.
			if(board[pointer] == GameContext.EnemyOf( color ) && turn == GameContext.EnemyOf( color )) {
				if(color != turn)
					return (runLength << 24);
				else
					return (-runLength << 24);
			}

			if(cornerNear != pEmpty) {
				int rScore;
				if(cornerNear != color) {
					// そこで５個目まで置かれていて、７個目に斜めに置かれていた場合
					if(runLength == 6 && board[pointer - scanDirectionMajor + scanDirectionMinor] == cornerNear) {
						runLength = 3;
					}
					rScore = -runLength * 16777216 - 8388608 + 32768;
					if(cornerNear != turn) {
						return -rScore;
					}
					return rScore;
				}
				// The same formula applies when X holds the run's colour; for example, a run of 1
				// gives -25133056 for the X owner.
				rScore = -runLength * 16777216 - 8388608 + 32768;
				if(cornerNear != turn) {
					return -rScore;
				}
				return rScore;
			}
			if(runLength == 0) {
				return 0;
			}
			// Six in a row beside the corner, with X empty, are worth 16777216 to their colour.
			if(runLength == 6) {
				int score = 16777216;
				if(color != turn) {
					score = -score;
				}
				return score;
			}
			int emptyCount = 0;
			// Counts the empties after the run; the loop stops at a disc or at the border.
			while(board[pointer] == pEmpty)	// Reverseを参考に
			{
				++emptyCount;
				pointer += scanDirectionMajor;
			}
			if(board[pointer] == pWall)	// 番兵
			{
				int score;
				// With only empties up to the border, runs of 1 or 2 lose 16777216 and runs of 3
				// or 4 score 0.
				switch(runLength) {
					case 1:
					case 2:	// ロスが確実に決まっているのでむしろ遠慮しない
						score = -16777216;
						break;
					case 3:
					case 4:
						score = 0;
						break;
					case 5: {
							// 角から五個が連続して置かれている場合、および、角から六個目までべたがあり、七個目が相手色の場合
							// ６個目にだけ置かれている特異点は考慮しない
							byte colorPlus5 = board[corner + scanDirectionMajor * 5 + scanDirectionMinor];	// 角から五個目に置かれている石の色
							byte colorPlus6 = board[corner + scanDirectionMajor * 6 + scanDirectionMinor];	// 角から六個目に置かれている石の色
							// Edge squares six and seven are empty here, and colorPlus5 and
							// colorPlus6 lie one row in from the fifth and sixth; Feasible then
							// tests the sixth edge square for the run's colour in the directions
							// scanDirectionMinor - scanDirectionMajor and scanDirectionMinor.
							if(colorPlus6 != pEmpty) {
								if(colorPlus6 != color) {
									if(Feasible(corner + scanDirectionMajor * 6, color, scanDirectionMinor - scanDirectionMajor)
										&& !Feasible(corner + scanDirectionMajor * 6, color, scanDirectionMinor)) {
										score = 16777216;
										break;
									}
									score = -16777216;
									break;
								}
								score = -16777216;
								break;
							}
							if(colorPlus5 == pEmpty) {
								score = 65536;
								break;
							}
							if(colorPlus5 == color) {
								// -16646144 is -16777216 + 131072.
								score = -16646144;
								break;
							}
							if(Feasible(corner + scanDirectionMajor * 6, color, scanDirectionMinor - scanDirectionMajor)) {
								score = 16777216;
								break;
							}
							score = 65536;
						}
						break;
					default:
						score = 0;
						break;
				}
				if(color != turn) {
					return -score;
				}
				return score;
			}
			// A gap of emptyCount empties, then the same colour. Odd gaps cost the run length << 24,
			// and a gap of 2 gains 65536.
			if(board[pointer] == color) {
				int score;
				switch(emptyCount) {
					case 1:
					case 3:
					case 5:
						score = -runLength << 24;
						break;
					case 2:
						score = 65536;
						break;
					default:
						score = -16777216;
						break;
				}
				if(color != turn) {
					return -score;
				}
				return score;
			}
			// The run met an opposing disc, either directly or after a gap; for example, a run of
			// 3 and a gap of 2 give (-4) << 24 = -67108864.
			int score2;
			switch(emptyCount) {
				case 0:
					score2 = 0;
					break;
				case 1:
					score2 = -16777216;		// Ｘのわきはあけてはいけない基本原則にのっとる
					break;
				default:
					score2 = -runLength - 1 << 24;	// 偶数の価値を加える
					break;
			}
			// The score is for the run's colour and flips when that colour is not the mover's.
			if(color != turn) {
				return -score2;
			}
			return score2;
		}
		#endregion
	}
}
