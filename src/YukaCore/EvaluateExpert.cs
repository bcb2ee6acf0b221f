/*
 * An engine whose depth-0 score adds edge patterns beside each empty corner, the fixed-disc
 * difference << 24, and a mobility bonus that goes only to the side with more legal moves. For
 * each edge, the corner code walks from the square next to the corner, measures the run of one
 * colour and the empties after it, and picks a score from the X square, the disc that ends the run
 * and a fixed table. Each part is written for the colour concerned and flipped when that colour is
 * not to move.
 */
namespace YukaCore
{
	public class EvaluateExpert : CheckAccureDiscs
	{
		#region IEvaluater メンバ

		public override string Name {
			get {
				return "結花";
			}
		}

		public override string Comments {
			get {
				return "最強";
			}
		}

		public override EvaluateBase NewCopy() {
			EvaluateExpert evf = new EvaluateExpert();
			evf.CopyFrom(this);
			return evf;
		}

		public override int Evaluate() {
			// ここから↓の処理は先に片方がパスしているかどうかをチェック
			// 相手がNoSeatと言う事は終局状態
			if(this.counts[turn] == 0)
				return -max_score_value;
			// 自分がNoSeatと言う事は終局状態
			if(this.counts[Enemy] == 0)
				return max_score_value;
			// ここから↓の処理で、新しい評価関数を呼び出して、より正確な評価を行う
			CountAccure();
			int turn_pos_sco;
			int enemy_pos_sco;
			turn_pos_sco = 0;
			enemy_pos_sco = 0;
			byte enemy_turn = Enemy;
			int pCount = this.counts[0];
			// counts[0] bounds the walk over spaceTable, and each empty square is tested once for
			// each colour.
			for(int i = 0; i < pCount; i++) {
				int place = spaceTable[i];
				// 相手空間を歪める着手を採用
				if(this.Feasible(place))
					turn_pos_sco++;
				// 相手空間を歪められる着手を未採用
				if(this.Feasible(place, enemy_turn))
					enemy_pos_sco++;
			}
			int pScore = EvaluateAllCorner() + ((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24);
			// Shift binds more loosely than subtraction, so this is (64 - enemy) << 16; for
			// example, 10 own moves against 4 give 3932160 + 2560 = 3934720, and equal counts add
			// nothing.
			if(turn_pos_sco > enemy_pos_sco) {
				pScore += (64 - enemy_pos_sco << 16) + (turn_pos_sco << 8);
			} else if(turn_pos_sco < enemy_pos_sco) {
				pScore += ((turn_pos_sco - 64) << 16) - (enemy_pos_sco << 8);
			}
			return pScore;
		}

		// 四辺のべた
		private int EvaluateAllCorner() {
			return (EvaluateACorner(10, 9, 1)
				+ EvaluateACorner(73, -9, 1)
				+ EvaluateACorner(17, 9, -1)
				+ EvaluateACorner(80, -9, -1)
				);

		}

		private int EvaluateACorner(int corner, int scanDir1, int scanDir2) {
			if(board[corner] == pEmpty)
				return (EvaluateOpenCorner(corner, scanDir1, scanDir2)
					+ EvaluateOpenCorner(corner, scanDir2, scanDir1));
			else
				return 0;
		}
		private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {

			int pointer, emptyCount; // スキャン用

			pointer = corner + scanDirectionMajor;
			// color is the edge square beside the corner, and cornerNear is the X square diagonal
			// to the corner.
			byte color = board[pointer];
			byte cornerNear = board[pointer + scanDirectionMinor];
			int runLength = 0;
			if(color != pEmpty) {
				runLength = 1;
				pointer += scanDirectionMajor;
				// A run of color that reaches the border covers the rest of the edge and scores 0.
				while(board[pointer] == color) {
					pointer += scanDirectionMajor;
					++runLength;
				}
				if(board[pointer] == pWall) {	// 番兵
					runLength = 0;
				}
			}

			// When an opposing disc caps the run and that opponent is to move, the run length <<
			// 24 is the whole score, with its sign set by the run's colour.
			if((board[pointer] == GameContext.EnemyOf(color)) &&
				(turn == GameContext.EnemyOf(color))) {
				if(color != turn) {
					return runLength << 24;
				} else {
					return -runLength << 24;
				}
			}

			// An occupied X square costs its owner runLength × 16777216 + 8388608 - 32768; for
			// example, a run of 2 with the mover on X gives -41910272.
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
				rScore = (-runLength * 16777216) - 8388608 + 32768;
				if(cornerNear != turn) {
					return -rScore;
				}
				return rScore;
			} else {
				if(runLength == 0) {
					return 0;
				}
				int score;
				// Six in a row from the square beside the corner are worth 16777216 to their
				// colour.
				if(runLength == 6) {
					score = 16777216;
					if(color != turn) {
						return -score;
					}
					return score;
				}
				emptyCount = 0;
				while(board[pointer] == pEmpty) {
					++emptyCount;
					pointer += scanDirectionMajor;
				}
				// When only empties follow the run up to the border, runs of 1 or 2 lose 16777216,
				// and a run of 5 gets a closer look.
				if(board[pointer] == pWall) {	// 番兵
					switch(runLength) {
						case 1:
						case 2:
							score = -16777216;
							break;
						case 3:
						case 4:
							score = 0;
							break;
						case 5: {
								// 角から五個が連続して置かれている場合、および、角から六個目までべたがあり、七個目が相手色の場合
								// ６個目にだけ置かれている特異点は考慮しない
								// 角から五個目に置かれている石の色
								byte colorPlus5 = board[corner + scanDirectionMajor * 5 + scanDirectionMinor];
								// 角から六個目に置かれている石の色
								byte colorPlus6 = board[corner + scanDirectionMajor * 6 + scanDirectionMinor];
								// Edge squares six and seven are empty here; colorPlus5 and
								// colorPlus6 lie one row in from the fifth and sixth, and
								// -16646144 equals -16777216 + 131072.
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
								} else {
									if(colorPlus5 == pEmpty) {
										score = 65536;
										break;
									}
									if(colorPlus5 == color) {
										score = -16646144;
										break;
									}
									{
										if(Feasible(corner + scanDirectionMajor * 6, color, scanDirectionMinor - scanDirectionMajor)) {
											score = 16777216;
											break;
										}
										score = 65536;
									}
									break;
								}
							}
						default:
							score = 0;
							break;
					}
				} else {
					// emptyCount is at least 1 in this branch, because a same-coloured disc right
					// after the run would have lengthened it.
					if(board[pointer] == color) {
						// The run, then a gap of emptyCount empties, then the same colour again.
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
					} else {
						// An emptyCount of 0 means the opposite colour touches the run while it
						// is not that colour's move.
						switch(emptyCount) {
							case 0:
								score = 0;
								break;
							case 1:
								score = -16777216;		// Ｘのわきはあけてはいけない基本原則にのっとる
								break;
							default:
								// Example: a run of 2 followed by two or more empties and then an
								// opposing disc gives (-3) << 24 = -50331648.
								score = (-runLength - 1) << 24;	// 偶数の価値を加える
								break;
						}
					}
				}
				// The score so far is for the run's colour, so it flips when that colour is not to
				// move.
				if(color != turn) {
					return -score;
				}
				return score;
			}
		}
		#endregion
	}
}
