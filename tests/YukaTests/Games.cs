using Xunit;
using YukaCore;

namespace YukaTests
{
	/// <summary>
	/// Positions reached by real moves from the opening, since PlayerBase rebuilds its board from
	/// the move history.
	/// </summary>
	static class Games
	{
		// Black has no move after these eight moves; White has three.
		public const string BlackMustPass = "d3 c3 e6 d2 d1 e1 b2 c1";
		// The same game after Black's pass: a3, then Black takes the corner a1.
		public const string AfterPass = BlackMustPass + " a3 a1 b4 b3";
		// White to move with a3, a8 and f8 empty (Black 26, White 35).
		public const string ThreeEmpties = "f5 f6 e6 f4 g6 d7 c3 c5 d3 g4 c6 c4 e8 g7 f3 c7 h4 b2 g5 h3 b4 f2 e7 e3 g8 a4 c2 c8 b5 d6 a2 c1 b1 h8 d1 a5 h2 e2 b7 a6 g3 f7 g2 h5 d2 b6 h7 g1 h6 a1 a7 d8 f1 h1 b3 e1 b8";
		public const string Midgame = "f5 d6 c3 d3 c4 f4";

		public static int Square(string name)
		{
			return GameContext.Move(name[1] - '1', name[0] - 'a');
		}

		/// <summary>Plays the moves through Reverse, passing where the side to move must.</summary>
		public static T Play<T>(T gc, string moves) where T : GameContext
		{
			gc.Init();
			foreach (string name in moves.Split(' '))
			{
				if (gc.MustBePassed())
				{
					gc.Pass();
				}
				Assert.NotEqual(0, gc.Reverse(Square(name)));
			}
			return gc;
		}
	}
}
