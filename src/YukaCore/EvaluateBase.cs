/*
 * Base of every engine. It holds Max, a negamax alpha-beta search entered through MinEntry, which
 * plays each legal move on a copy from NewCopy and scores depth-0 positions with Evaluate. Both
 * NewCopy and Evaluate throw NotSupportedException here, so an engine that searches must override
 * them. It also supplies default names and messages, which read scores on a scale where 1 << 24 is
 * one disc of final margin.
 */
using System;
using YukaCore;

namespace YukaCore {
	public class EvaluateBase : GameContext {
		// コンストラクタ
		/// <summary>エバリュエーション用基本クラスを初期化します。</summary>
		protected EvaluateBase() {
		}

		/// <summary>
		/// 盤面を1手受け、現在の盤面を評価します。
		/// </summary>
		/// <returns>評価値</returns>
		public virtual int Evaluate() {
			throw new NotSupportedException();
		}

		/// <summary>
		/// 同じ条件で初期化された、別のインスタンスを作成します。
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public virtual EvaluateBase NewCopy() {
			throw new NotSupportedException();
		}


		// ************ ↓統一部分 ************
		#region 統一部分
		/// <summary>
		/// エンジンの名称を取得します。
		/// </summary>
		public virtual string Name {
			get {
				return "名無し";
			}
		}

		/// <summary>
		/// エンジンの作者コメントを取得します。
		/// </summary>
		public virtual string Comments {
			get {
				return "ダミー";
			}
		}

		// 敵の手を読まないコア
		private int Max(int upLimit, int lowLimit, int depth, LeafCounter lc) {
			if(depth > 0) {
				int pointer;
				bool isOnlyPass;
				int spaceCount;

				isOnlyPass = true;
				// value starts at the lower bound and rises with each better child, and reaching
				// upLimit cuts off the remaining moves.
				int value = lowLimit;

				EvaluateBase me = NewCopy();
				spaceCount = me.SpaceCount;
				for(int i = 0; i < spaceCount; ++i) {
					if(lc.ForceBreak) {
						return value;
					}
					pointer = me.SpaceTable(i);
					// 指した場合
					if(me.Reverse(pointer) != 0) {
						isOnlyPass = false;
						// The child's bounds are this call's bounds, swapped and negated, so each
						// score is seen from the side to move.
						int score = -me.Max(-value, -upLimit, depth - 1, lc);
						if(score > value) {
							value = score;
							if(value >= upLimit) {
								return value;
							}
						}
						// A fresh copy replaces the one just played on, so the next move starts
						// from this position.
						me = NewCopy();
					}
				}
				if(isOnlyPass) {
					// パス出来る時
					if(me.PassCount == 0) {
						me.Pass();
						value = -me.Max(-lowLimit, -upLimit, depth - 1, lc);
					} else {
						++lc.leaves;
						// Neither side can move, and the disc difference << 24 fits in an int
						// because 64 << 24 is 2^30.
						return (Counts(me.turn) - Counts(me.Enemy)) << 24;
					}
				}
				return value;
			}
			++lc.leaves;
			return Evaluate();
		}

		/// <summary>
		/// 思考する際のエントリルーチン
		/// </summary>
		/// <returns>評価値</returns>
		public virtual int MinEntry(int up_limit, int low_limit, int depth, LeafCounter lc) {
			// Returns the negation of Max's score, with the bounds swapped and negated to match.
			return -Max(-low_limit, -up_limit, depth, lc);
		}

		/// <summary>
		/// パスするときのにゃんこのメッセージを取得します。
		/// </summary>
		public virtual string MsgAtPass {
			get {
				return ":どこにも打てない(x_x)";
			}
		}

		/// <summary>
		/// 中盤戦（終盤以外）のメッセージを取得します
		/// </summary>
		/// <param name="score">評価値</param>
		public virtual string MsgByScoreMid(int score) {
			// 67108864 is 4 << 24 and 1048576 is 1 << 20.
			if(score > 67108864) {
				return "有利です！";
			} else if(score > 1048576) {
				return "ちょっと有利かな？";
			} else if(score < -67108864) {
				return("きびしー！");
			} else if(score < -1048576) {
				return "ちょっと不利かな？";
			} else if(score >= 0) {
				return("ルンルン♪");
			} else {
				return("むー(@_@)");
			}

		}

		/// <summary>
		/// 終盤戦から読み切りの時のメッセージを取得します
		/// </summary>
		/// <param name="score">評価値</param>
		public virtual string MsgAtExact(int score) {
			if(score > 0) {
				return "私の" + (score >> 24) + "石勝ちですね(^-^)";
			} else if(score < 0) {
				return "やばい、負けそう(T_T)";
			} else {
				return(":引き分け？");
			}
		}

		/// <summary>
		/// 終局時のメッセージを取得します
		/// </summary>
		public virtual string MsgAtGameEnd() {
			// Uses the raw disc counts, and d is positive when the side to move leads.
			int d = counts[turn] - counts[Enemy];
			if(d > 0) {
				return this.Name + "の" + d + "勝ちです";
			} else if(d < 0) {
				return this.Name + "の" + -d + "負けです。";
			} else {
				return "引き分けです。";
			}
		}
		#endregion
		// ************ ↑統一標準部 ************

	}
}
