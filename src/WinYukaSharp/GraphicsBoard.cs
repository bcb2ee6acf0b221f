/*
 * Draws a board game onto a PictureBox as an 8 by 8 grid of 64 by 56 pixel tiles, and animates
 * moves. The constructor paints six tile images once. DrawToBuffer then redraws every cell into
 * one off-screen bitmap, using the inherited Board, Feasible and IsFixed queries, and DrawBoard
 * hands that bitmap to the picture box. To animate a move, call StartAnimation and then AtTick
 * repeatedly: each tick steps a small state machine that blinks the placed disc and the discs it
 * captures, then calls Reverse and returns to idle.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using YukaCore;
namespace WinYukaSharp
{
    public class GraphicsBoard : CheckAccureDiscs
    {
        private AnimationState state;
        public const int pixMapSizeH = 64;
        public const int pixMapSizeV = 56;
        /// <summary>
        /// Steps of the move animation. AtTick advances from Motion0 to Motion4 by one step per
        /// call, and InIdle means no animation is running.
        /// </summary>
        private enum AnimationState
        {
            InIdle,
            Motion0,
            Motion1,
            Motion2,
            Motion3,
            Motion4

        }

        /// <summary>
        /// Indexed by GameContext.Move(row, col), so it must cover every value Move returns.
        /// Entries set to true get the assist mark when DrawToBuffer is asked for assists.
        /// </summary>
        public bool[] assistMoves;
        const string panic = "Application panic";
        /// <summary>
        /// Tiles: 0 is an empty square, 1 an empty square with a cross, 2 and 3 a black disc, 4 and
        /// 5 a white disc. Tiles 3 and 5 are on teal rather than green.
        /// </summary>
        Image[] pixMaps;
        /// <summary>
        /// Whole-board bitmap of 512 by 448 pixels; graphicsBuffer keeps drawing into it for the
        /// object's lifetime.
        /// </summary>
        Image imageBuffer;
        Graphics graphicsBuffer;
        System.Windows.Forms.PictureBox picture;
        int move;

        public GraphicsBoard(System.Windows.Forms.PictureBox picture)
        {
            this.picture = picture;
            assistMoves = new bool[91];

            imageBuffer = new Bitmap(pixMapSizeH * 8, pixMapSizeV * 8);
            graphicsBuffer = Graphics.FromImage(imageBuffer);
            Graphics[] g = new Graphics[6];

            //
            // Registration of pixMaps
            //
            pixMaps = new Image[6];
            for (int i = 0; i < 6; i++)
            {
                pixMaps[i] = new Bitmap(pixMapSizeH, pixMapSizeV);
                g[i] = Graphics.FromImage(pixMaps[i]);
                // Black shows through as a one-pixel grid line once the square is filled one pixel
                // inset.
                g[i].Clear(Color.Black);
            }
            //
            // Square
            //
            for (int i = 0; i < 6; i++)
                g[i].FillRectangle(Brushes.Green, 1, 1, pixMapSizeH - 2, pixMapSizeV - 2);
            // Repaints tiles 3 and 5 teal; DrawToBuffer uses these odd indices for fixed discs.
            for (int i = 3; i < 6; i += 2)
                g[i].FillRectangle(Brushes.Teal, 1, 1, pixMapSizeH - 2, pixMapSizeV - 2);
            //
            // Discs
            //
            for (int i = 0; i < 2; i++)
            {
                // Black
                g[2 + i].FillEllipse(Brushes.White, 7, 8, 49, 40);
                // The contrasting ellipse drawn first sits two pixels lower, so it shows as a rim
                // beneath the disc.
                g[2 + i].FillEllipse(Brushes.Black, 7, 6, 49, 40);
                // White
                g[4 + i].FillEllipse(Brushes.Black, 7, 8, 49, 40);
                g[4 + i].FillEllipse(Brushes.White, 7, 6, 49, 40);
            }
            //
            // Points
            //
            int px = 32;
            int py = 28;
            // Draws a small X at the tile centre (32, 28) on tile 1, which marks a feasible empty
            // square.
            g[1].DrawLine(Pens.White, px - 3, py - 3, px + 3, py + 3);
            g[1].DrawLine(Pens.White, px + 3, py - 3, px - 3, py + 3);
            // The Graphics objects are needed only while painting; the finished bitmaps stay in
            // pixMaps.
            for (int i = 0; i < 6; i++)
                g[i].Dispose();
        }

        public override void Init()
        {
            base.Init();
            // Redraws after the base reset with feasible squares marked, and cancels any running
            // animation.
            DrawToBuffer(true, false);
            state = AnimationState.InIdle;
            DrawBoard();
        }

        public void DrawBoard()
        {
            picture.Image = imageBuffer;
        }

        public void Pass()
        {
            base.Pass();
            DrawToBuffer(true, false);
            DrawBoard();
        }

        /// <summary>
        /// Copies a tile to the cell's origin: across by col times 64, down by row times 56. For
        /// example, row 2, col 3 lands at (192, 112).
        /// </summary>
        protected void PutDisc(int selecter, int row, int col)
        {
            graphicsBuffer.DrawImage(pixMaps[selecter], pixMapSizeH * col, pixMapSizeV * row);
        }
        /// <summary>
        /// Draws an empty tile overlaid with two vertical and two horizontal white lines around
        /// offset 28; this replaces the plain cross for assisted moves.
        /// </summary>
        protected void ShowLocation(int row, int col)
        {
            graphicsBuffer.DrawImage(pixMaps[0], pixMapSizeH * col, pixMapSizeV * row);
            graphicsBuffer.DrawLine(Pens.White, pixMapSizeH * col + 28 - 4, pixMapSizeV * row + 28 - 10,
                pixMapSizeH * col + 28 - 4, pixMapSizeV * row + 28 + 9);
            graphicsBuffer.DrawLine(Pens.White, pixMapSizeH * col + 28 + 3, pixMapSizeV * row + 28 - 10,
                pixMapSizeH * col + 28 + 3, pixMapSizeV * row + 28 + 9);
            graphicsBuffer.DrawLine(Pens.White, pixMapSizeH * col + 28 - 10, pixMapSizeV * row + 28 - 4,
                pixMapSizeH * col + 28 + 9, pixMapSizeV * row + 28 - 4);
            graphicsBuffer.DrawLine(Pens.White, pixMapSizeH * col + 28 - 10, pixMapSizeV * row + 28 + 3,
                pixMapSizeH * col + 28 + 9, pixMapSizeV * row + 28 + 3);
        }

        /// <summary>
        /// Repaints all 64 cells from the current board values. drawFeasibles marks empty squares
        /// where Feasible holds, and showAssist swaps in the ShowLocation mark for moves flagged in
        /// assistMoves.
        /// </summary>
        public void DrawToBuffer(bool drawFeasibles, bool showAssist)
        {
            for (byte col = 0; col < 8; col++)
                for (byte row = 0; row < 8; row++)
                    switch (this.Board(row, col))
                    {
                        case 0:
                            if (drawFeasibles && this.Feasible(GameContext.Move(row, col)))
                            {
                                if (showAssist && assistMoves[GameContext.Move(row, col)])
                                    ShowLocation(row, col);
                                else
                                    PutDisc(1, row, col);
                            }
                            else
                                PutDisc(0, row, col);
                            break;
                        // Value 1 maps to tile 2 or 3, and value 2 to tile 4 or 5. A fixed disc
                        // takes the odd tile, so a fixed white disc is 2*2+1 = 5.
                        case 1:
                        case 2:
                            if (this.IsFixed(GameContext.Move(row, col)))
                                PutDisc(this.Board(row, col) * 2 + 1, row, col);
                            else
                                PutDisc(this.Board(row, col) * 2, row, col);
                            break;
                        // Any other value only trips an assert in debug builds, and the cell keeps
                        // its old pixels.
                        default:
                            Debug.Assert(false, panic);
                            break;
                    }

        }

        /// <summary>
        /// Only records the move and arms the state machine; nothing is drawn until the first
        /// AtTick.
        /// </summary>
        public void StartAnimation(int move)
        {
            this.move = move;
            state = AnimationState.Motion0;
        }

        /// <summary>
        /// Returns true only when idle, and then skips redrawing. Each animation step redraws and
        /// returns false.
        /// </summary>
        public bool AtTick()
        {
            switch (state)
            {
                case AnimationState.InIdle:
                    return true;
                // The disc colour comes from turn, so turn must remain the moving side until
                // Motion4.
                case AnimationState.Motion0:
                    DrawToBuffer(false, false);
                    PutDisc(this.turn * 2, GameContext.Row(this.move), GameContext.Col(this.move));
                    DrawBoard();
                    state = AnimationState.Motion1;
                    break;
                case AnimationState.Motion1:
                    DrawToBuffer(false, false);
                    state = AnimationState.Motion2;
                    break;
                case AnimationState.Motion2:
                    byte me, enemy;
                    me = this.turn;
                    enemy = GameContext.EnemyOf(me);
                    PutDisc(me * 2, GameContext.Row(this.move), GameContext.Col(this.move));
                    for (int dire = 0; dire < 8; dire++)
                    {
                        // For each of the eight DirectionTable steps, counts the run of enemy
                        // discs starting next to the move.
                        int p = DirectionTable[dire], pnext = this.move + p, n = 0;
                        while (this.Board(pnext) == enemy)
                        {
                            pnext += p;
                            n++;
                        }
                        // A run is painted only if it is non-empty and ends on the mover's disc.
                        // For example, two enemies then an own disc give n = 2, so move+p and
                        // move+2p are repainted.
                        if (n > 0 && this.board[pnext] == me)
                        {
                            pnext = this.move + p;
                            for (; n > 0; n--)
                            {
                                PutDisc(me * 2, GameContext.Row(pnext), GameContext.Col(pnext));
                                pnext += p;
                            }
                        }
                    }
                    state = AnimationState.Motion3;
                    break;
                // Redrawing from board data removes the new disc and the previewed flips, giving a
                // second blink.
                case AnimationState.Motion3:
                    DrawToBuffer(false, false);
                    state = AnimationState.Motion4;
                    break;
                // Reverse is called only here, so Motion2 read the board as it stood before this
                // call. The final redraw restores the feasible markers.
                case AnimationState.Motion4:
                    this.Reverse(move);
                    DrawToBuffer(true, false);
                    state = AnimationState.InIdle;
                    break;
                default:
                    Debug.Assert(false, panic);
                    break;
            }
            DrawBoard();
            return false;
        }
    }
}
