using System;
using System.Threading;
using Xunit;
using YukaCore;

namespace YukaTests
{
	public class PlayerTests
	{
		static PlayerBase Think(EvaluateBase engine, int level, int exactDepth, GameContext position)
		{
			var player = new PlayerBase();
			player.Attach(engine, false, level, exactDepth);
			var gc = new CheckAccureDiscs();
			gc.BuildFromGC(position);
			player.StartThinking(gc);
			player.Think();
			return player;
		}

		[Theory]
		[InlineData(typeof(EvaluateLoser))]
		[InlineData(typeof(EvaluateBeginner))]
		[InlineData(typeof(EvaluateNovice))]
		[InlineData(typeof(EvaluateNovice1))]
		[InlineData(typeof(EvaluateMiddle))]
		[InlineData(typeof(EvaluateMiddle1))]
		[InlineData(typeof(EvaluateMiddle2))]
		[InlineData(typeof(EvaluateExpert))]
		public void EachEngineReturnsALegalMidgameMove(Type engineType)
		{
			var position = Games.Play(new GameContext(), Games.Midgame);
			var player = Think((EvaluateBase)Activator.CreateInstance(engineType), 3, 10, position);

			int move = player.GetMove();
			Assert.True(position.Feasible(move));
			Assert.StartsWith(player.Name + "：", player.ChatString);
			Assert.Contains("leaves: " + player.leaves, player.AnalyzedString);
			Assert.True(player.leaves > 0);
		}

		// White to move, three squares empty. With best replies:
		//   a3 (flips 3): Black f8, White a8 -> 17 : 47, White wins by 30
		//   a8 (flips 2): Black f8 (a3 would lose by 24), White a3 -> 23 : 41, by 18
		//   f8 (flips 3): Black a3, White a8 -> 18 : 46, by 28
		// Played to lose by both sides, a8 is followed by Black a3 and White f8 -> 20 : 44,
		// White's "loss" -24, which beats a3's -30 and f8's -28.
		[Fact]
		public void ExactSearchTakesTheBestWinAndTheLoserTheWorstResult()
		{
			var position = Games.Play(new GameContext(), Games.ThreeEmpties);

			var winner = Think(new EvaluateExpert(), 7, 16, position);
			Assert.Equal(Games.Square("a3"), winner.GetMove());
			Assert.EndsWith("私の30石勝ちですね(^-^)", winner.ChatString);
			Assert.Contains("score: +30;", winner.AnalyzedString);

			var loser = Think(new EvaluateLoser(), 6, 14, position);
			Assert.Equal(Games.Square("a8"), loser.GetMove());
			Assert.Contains("score: -24;", loser.AnalyzedString);
			Assert.EndsWith("やだ、勝っちゃうかも(T_T)", loser.ChatString);
		}

		[Fact]
		public void PlayerWithoutAMovePasses()
		{
			var position = Games.Play(new GameContext(), Games.BlackMustPass);
			var player = Think(new EvaluateNovice(), 1, 8, position);

			Assert.Equal(0, player.GetMove());
			Assert.Equal(player.Name + player.GC.MsgAtPass, player.ChatString);
		}

		[Fact]
		public void ForceBreakStopsARunningSearch()
		{
			var player = new PlayerBase();
			player.Attach(new EvaluateExpert(), false, 7, 16);
			// Level 7 takes seconds on this position when it is not stopped.
			player.StartThinking(Games.Play(new CheckAccureDiscs(), Games.Midgame));

			var search = new Thread(player.Think);
			search.Start();
			Thread.Sleep(300);
			Assert.True(search.IsAlive);
			player.ForceBreak = true;
			Assert.True(search.Join(1000));
		}

		// Black to move. Level 1 looks at each move and White's reply that flips the most, then
		// scores Black's disc margin (no edge, corner or fixed disc is involved):
		//   c3, e3, c5 flip 1 and leave White a 2-disc reply: 4 : 6, -2
		//   c4 flips 3 (d4, e4, d5) and White's best, f3, flips 2: 6 : 4, +2
		// White to move after the second line: c1 leaves Black no reply, so Black passes and
		// White scores 4 : 8 with a1 open behind Black's b2, -4 + (2 << 7) = +252, its best.
		[Theory]
		[InlineData("e6 f4 g3 c6", "c4")]
		[InlineData("d3 c3 e6 d2 d1 e1 b2", "c1")]
		public void MihokonKeepsTheMoveItsSearchScoresBest(string moves, string best)
		{
			var position = Games.Play(new GameContext(), moves);
			var player = Think(new DummyForMihokon(), 1, 0, position);

			Assert.Equal(Games.Square(best), player.GetMove());
		}
	}
}
