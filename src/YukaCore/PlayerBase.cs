/*
 * Wraps an evaluator as a computer or human player and picks a move from the current position.
 * Attach sets the evaluator GC, random tie-breaking, the search level and the empty-square count
 * at which exact search begins. StartThinking then resets the counters and loads GC from the given
 * position, Think fills best_moves and max_score, and GetMove returns one of those moves with
 * message strings. With more empty squares than exactDepth, Think runs the level-limited MinEntry
 * search, and otherwise the ExactEntry search; GetMove picks its message by the same test. Players
 * can be chained through SetNext and Next.
 */
using System;
using System.Collections.Generic;

namespace YukaCore {

	//
	// PlayerBase
	//
	public class PlayerBase : LeafCounter {

        // 勝利者またはその時点の石差
        protected const int max_score_value = 0x40000000;

		// LinkedList を使う。
		const byte black = 1;
		PlayerBase next;

        // 思考時間に単位 [ms]
		public int ticks;

		protected string commonMessage = null;
		protected string analyzedString = null;
		protected string chatString = null;

		protected List<int> best_moves;
		protected int max_score;
		protected Random rand;

		public bool randomFlag;
		public int exactDepth;
		public int level;

		/// <summary>
		/// This is set only by Attach, and Name, StartThinking, Think and GetMove all read it, so
		/// Attach has to come first.
		/// </summary>
		EvaluateBase topGC;

		// Attach しないと使えません。
		public EvaluateBase GC {
			get {
				return topGC;
			}
		}

		// 解析文字列
		public string AnalyzedString {
			get {
				return this.analyzedString;
			}
		}

		// チャット文字列
		public string ChatString {
			get {
				return this.chatString;
			}
		}


        // Constructor
        public PlayerBase() {

			best_moves = new List<int>();
            rand = new Random();
            Init();
        }


        #region LinkedList
		public PlayerBase Next {
            get {
                return next;
            }
        }

		public void SetNext(PlayerBase next) {
			this.next = next;
        }
        #endregion


        public void Attach(EvaluateBase gc, bool randFlag, int level, int exactDepth) {

			topGC = gc;
			randomFlag = randFlag;
			this.exactDepth = exactDepth;
			this.level = level;
        }

		public void Init() {

			base.Init();
		}

		/// <summary>
		/// Computer players get their level appended to the evaluator's name, so level 3 adds "3".
		/// </summary>
		public string Name {
			get {
				if (topGC is DummyForHuman) {
					return topGC.Name;
				}
				else {
					return topGC.Name + level;
				}
			}
		}

		public bool IsHuman {
			get {
				return topGC is DummyForHuman;
			}
		}

        static string StrNum(int i) {

            if (0 <= i) {
                return "+" + i;
            }
            else {
                return "" + i;
            }
        }

        /// <summary>
        /// Reads the score as base-256 parts below a 1&lt;&lt;24 unit, rounding each part and
        /// stopping once the remainder is zero, with at most four parts. For example,
        /// (2&lt;&lt;24)+(3&lt;&lt;16) gives "+2+3".
        /// </summary>
        protected static string StrScore(int score) {

            double d = score;
            d /= (1 << 24);
            int round = (int) Math.Round(d);
            d = (d - round) * 256;
            if (d == 0) {
                return StrNum(round);
            }
            int round1 = (int) Math.Round(d);
            d = (d - round1) * 256;
            if (d == 0) {
                return StrNum(round) + StrNum(round1);
            }
            int round2 = (int) Math.Round(d);
            d = (d - round2) * 256;
            if (d == 0) {
                return StrNum(round) + StrNum(round1) + StrNum(round2);
            }
            int round3 = (int) Math.Round(d);
            return StrNum(round) + StrNum(round1) + StrNum(round2) + StrNum(round3);
        }

        // 思考開始。
        public void StartThinking(EvaluateBase gc) {

			// Init clears leaves and ForceBreak through LeafCounter.Init. max_score starts at
			// -max_score_value, so any searched move beats it.
			Init();
			GC.BuildFromGC(gc);
            ticks = 0;
            max_score = -max_score_value;
            best_moves.Clear();
        }

        // 手を返す。
        public int GetMove() {

			// No move was stored, so 0 is returned as a pass, along with the pass message.
			if (best_moves.Count == 0) {
				commonMessage = Name + GC.MsgAtPass;

                analyzedString = commonMessage;
                chatString = commonMessage;

				return 0;
            }

			int size = best_moves.Count;

			// index
			int index = randomFlag? rand.Next(size): 0;

			// When randomFlag is set a tied move is chosen at random; otherwise the first one
			// found is used.
			int move = best_moves[index];

			commonMessage = Name + "：";
			analyzedString = commonMessage;

			// 中盤か終盤か
			if (GC.SpaceCount > exactDepth) {
				chatString = commonMessage + GC.MsgByScoreMid(max_score);
			}
			else {
				chatString = commonMessage + GC.MsgAtExact(max_score);
			}

			analyzedString +=
				": score: " + StrScore(max_score) +
				"; " +
				"Ticks: " + ticks + "; " +
				"leaves: " + leaves;

            return move;
        }

        // 計算する
        public void Think() {

			if (GC.SpaceCount > exactDepth) {
				ComputerMoveNormal();
			}
			else {
				ComputerMovePerfect();
			}
		}

		// 中盤戦利用
		void ComputerMoveNormal() {

            this.max_score = -max_score_value;
            this.best_moves.Clear();

			EvaluateBase gc = GC.NewCopy();

			for (int n = 0; n < gc.SpaceCount; n++) {

                int move = gc.SpaceTable(n);
				// Moves that flip nothing are skipped.
				if (gc.Reverse(move) <= 0 ) {
					continue;
				}

                int score = gc.MinEntry(max_score_value, this.max_score - 1, level, this);

                // A higher score replaces the list and an equal one joins it, so best_moves holds
                // every searched move tied for best.
                if (score > this.max_score) {
					// 下限更新したら。
					this.best_moves.Clear();
					this.best_moves.Add(move);
					this.max_score = score;
                }
                else if (score == this.max_score) {
					this.best_moves.Add(move);
                }

				// Reverse changed gc, so the next candidate starts from a fresh copy of GC, and
				// the loop bound and SpaceTable index keep referring to the starting position.
				gc = GC.NewCopy();
			}
		}

		// 終盤戦利用
		void ComputerMovePerfect() {

            this.max_score = -max_score_value;
            this.best_moves.Clear();

			EvaluateBase gc = GC.NewCopy();

			for (int n = 0; n < gc.Counts(0); n++) {

				int move = gc.SpaceTable(n);
				if (gc.FastReverse(move) <= 0)  {
					continue;
				}

				// This is the same root loop as ComputerMoveNormal but calls ExactEntry, passing
				// the bounds negated and swapped and negating the result.
				int score = -gc.ExactEntry(-this.max_score + 1, -max_score_value, this);
				if (score > this.max_score) {
					// 下限更新したら
					this.best_moves.Clear();
					this.best_moves.Add(move);
					this.max_score = score;
				}
                else if (score == this.max_score) {
					this.best_moves.Add(move);
                }

				// Depth-First-Search 始発点に戻す。
				gc.CopyFromGC(GC);
			}
		}
    }
}
