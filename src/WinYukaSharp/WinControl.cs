/*
 * Runs a two-player disc game in a Windows Forms window as a state machine. The appState field
 * records what the program is waiting for, and NextState, timer_Tick and the click handlers move
 * it from one state to the next. Two PlayerBase objects are linked in a ring through SetNext, so
 * current.Next gives the other side. A human move comes from a board click, while a computer move
 * is computed on the background worker and picked up by the timer once the worker is idle.
 * graphicsGC holds the shown, animated board, and advancedGC is rebuilt from it before each search
 * or move and later serves as the move history when reviewing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using YukaCore;

namespace WinYukaSharp {
	// ゲームのメイン部 対戦進行状況に合わせて画面を制御
    public class WinControl {
        /// <summary>
        /// Current step of the state machine; handlers check it before acting, so clicks, ticks and
        /// buttons that do not fit the step are ignored.
        /// </summary>
        private AppState appState;
        /// <summary>
        /// Move lines of this game, each a prompt plus move and CRLF; the main text box is cleared
        /// and refilled from it, which drops waiting dots and messages.
        /// </summary>
        public string savedText;
        /// <summary>
        /// Disc mark for the side to move, set in the Prompt step and put in front of that side's
        /// move line.
        /// </summary>
        public string prompt;

        /// <summary>
        /// Board given to the searching player; during review it also keeps the end position and
        /// move history that FwdOneStep and buttonFwd2End read.
        /// </summary>
        public CheckAccureDiscs advancedGC;
        /// <summary>
        /// Board that is drawn and animated; its Turn, pass and end checks decide the prompts.
        /// </summary>
        public GraphicsBoard graphicsGC; 
        public System.Drawing.Graphics outerArea;

        /// <summary>
        /// Player who moved first; at game end a black majority is credited to it and a white
        /// majority to its Next.
        /// </summary>
        public PlayerBase start;
        /// <summary>
        /// Player whose turn it is; it is moved along the ring by Next after each move or pass.
        /// </summary>
        public PlayerBase current;

        /// <summary>
        /// Players tied to the two settings panels; A is linked to B and B back to A, so start and
        /// current may point at either.
        /// </summary>
        public PlayerBase settingA;
        public PlayerBase settingB;

        private MainWindow win;

        /// <summary>
        /// Disc colour codes compared with graphicsGC.Turn and passed to Counts.
        /// </summary>
        private const byte black = 1;
        private const byte white = 2;

        /// <summary>
        /// Order matters here: GraphicsBoard needs the inner board control, the players must exist
        /// and be linked before Init applies the panel settings to them, and advancedGC must exist
        /// before Init calls its Init.
        /// </summary>
        public WinControl(MainWindow win) {
            this.win = win;

            // 基礎的な処理の前に必要な処理が続くので項目だけ以下に記載しておく
            // メインウインドウとGCの初期設定
            // プレイヤーたちの初期化
            // ゲームの始めの状態に
            
            // 文字を代入する
            win.playerSettingA.groupBox.Text = "設定A";
            win.playerSettingB.groupBox.Text = "設定B";

            // 盤メイン領域の初期化
            outerArea = win.panelBoardOuter.CreateGraphics();
            // メインボードのGC作成
            graphicsGC = new GraphicsBoard(win.innerBoard);
            
            // プレイヤーのインスタンス初期化
            settingA = start = current = new PlayerBase();
            // settingA, start and current begin as one object, so choosing who moves first waits
            // for LateInit.
            settingB = new PlayerBase();
            
            // プレイヤーを手番の順に連結
            start.SetNext(settingB);
            // Closes the ring; with two players, current.Next alternates between settingA and
            // settingB.
            settingB.SetNext(settingA);
            // 探索用のGC 
            advancedGC = new CheckAccureDiscs();
            Init();
        }
  
    /// <summary>
    /// Resets both boards, clears the move text and the log, applies both panels to the players and
    /// enters Prompt; unlike LateInit it does not read the radio buttons, so the constructor's
    /// start moves first.
    /// </summary>
    public void  Init(){
            advancedGC.Init();
            graphicsGC.Init();
            
            win.textBox.Clear();
            win.textBox4log.Clear();
            savedText = "";

            // まだ遅延初期化の状態だったとしても、仮の初期化：
            win.playerSettingA.AtOKClicked(settingA);
            win.playerSettingB.AtOKClicked(settingB);

            // NextState only handles Prompt, AfterAnimation, WaitingComputerDone and GameDone, so
            // the state is set to Prompt first; other states reach its default branch and throw.
            appState = AppState.Prompt;
            NextState();
        }
        
        /// <summary>
        /// Runs only when the background worker is not busy, either directly from Restart or from
        /// timer_Tick in DelayedInit.
        /// </summary>
        private  void  LateInit(){
            // A,Bの設定そのものは二回(先のInit後、ここまでに)は、反映されている。
            // しかし、先のInit完了時点では、BackgroundTaskが終了してないため、
            // A，Bのいずれかがよそよそしくても、NextStateが失敗する可能性があった。
            // よってここでは、OKが押されていたとしても再度、明示的にOKを呼び出す→再初期化する。
            win.playerSettingA.AtOKClicked(settingA);
            win.playerSettingB.AtOKClicked(settingB);
            
            if (win.radioButtonA.Checked) { // 先手か後手か
                // Only start and current are moved here, so the ring between settingA and settingB
                // stays as the constructor built it.
                start = current = settingA;
            } else {
                start = current = settingB;
            } 
            
            win.tabControl.SelectTab("gameView");
            
            advancedGC.Init();
            graphicsGC.Init();
             
            win.textBox.Clear();
            win.textBox4log.Clear();
            savedText = "";

            appState = AppState.Prompt;

            NextState();
        }

        /// <summary>
        /// Joins the rows from BoardPrint with CRLF, with an extra break before and after; for rows
        /// r1 and r2 the result is CRLF r1 CRLF r2 CRLF CRLF.
        /// </summary>
        private string MultiLineBoard(YukaCore.GameContext gc) {
            string result = "\r\n";
            foreach (string s in gc.BoardPrint()) {
                result += s + "\r\n";
            }
            return result + "\r\n";
        }

        // 英語では「State Machine Driven by I/O Event Handlers」というプログラムスタイルの基礎
        // メインフォームのハンドラー群をすべてこの手続きから呼び出して使用するとよいのだが、
        // 作成時には他のハンドラーどうしが分散して直接処理を行うようになってしまった。
        protected void NextState() {
            // Prompt either waits for a human click or pass, or starts a computer search;
            // AfterAnimation logs the board and then either ends the game or hands the turn on and
            // falls into Prompt through goto.
            switch (appState) {
                case AppState.Prompt: {
                        // Turn equal to the black code gives the filled mark; any other value
                        // gives the hollow one.
                        prompt = (graphicsGC.Turn == black) ? "●| " : "○| "; 
                        if (current.IsHuman) {
                            // A human with no legal move goes to WaitingHumanPass, where
                            // ApplySensivity enables the pass button.
                            if (graphicsGC.MustBePassed()) {
                                win.textBox.AppendText(prompt + "あなたはどこにも打てません。パスを押してください。");
                                appState = AppState.WaitingHumanPass;
                            } else {
                                win.textBox.AppendText(prompt + "あなたの番です。");
                                appState = AppState.WaitingHumanClick;
                            }
                        } else {
                            win.textBox.AppendText(prompt + current.Name + "の番です");
                            // The search board is rebuilt from the shown board before the player
                            // starts thinking; the worker then runs backgroundWorker_DoWork, and
                            // timer_Tick collects the move once the worker is idle.
                            advancedGC.BuildFromGC(graphicsGC);
                            current.StartThinking(advancedGC);
                            // BackgroundTaskを使わないと、なさそうな感じだった
                            win.backgroundWorker.RunWorkerAsync();  // 呼び出し後、backgroundWorker_DoWork
                            appState = AppState.WaitingComputerDone;
                        }
                        // Buttons are refreshed after the new waiting state is set, since
                        // ApplySensivity reads appState.
                        ApplySensivity();
                    }
                    break;

                case AppState.AfterAnimation: {
                       win.textBox4log.AppendText(MultiLineBoard(graphicsGC));
                       string ender = "";
                       if (graphicsGC.IsGameEnd()) {
                           appState = AppState.GameDone;
                           // Disc counts decide the result: more black credits start, more white
                           // credits start.Next, equal counts are a draw; for example 40 to 24
                           // credits start.
                           ender = "\r\nゲームオーバー。黒：" + graphicsGC.Counts(black) + "　白：" + graphicsGC.Counts(white) + "　";
                           if (graphicsGC.Counts(black) > graphicsGC.Counts(white)) {
                               ender += start.Name + "の勝ち！";
                           } else if (graphicsGC.Counts(white) > graphicsGC.Counts(black)) {
                               ender += start.Next.Name + "の勝ち！";
                           } else {
                               ender += ("引き分けです。");
                           }
                           // The text box is rebuilt from savedText so the last prompt line is
                           // replaced by the result.
                           win.textBox.Clear();
                           win.textBox.AppendText(savedText + ender);
                           win.textBox4log.AppendText(ender);
                           ApplySensivity();
                       } else {
                           // The turn passes to the other player, and the goto reuses the Prompt
                           // branch in the same call.
                           current = current.Next;
                           goto case AppState.Prompt;
                       }
                   }
                   break;

                // Reaching NextState in any other state is treated as fatal.
                default:
                   throw new Exception("Panic in DoAfterAnimationDone: " + appState.ToString());
                // While a search runs or after the game ends, only the buttons are refreshed;
                // timer_Tick or a restart moves on from these states.
                case AppState.WaitingComputerDone:
                case AppState.GameDone:
                   ApplySensivity();
                   break;
            }
        }

        /// <summary>
        /// Sets the review and pass buttons: pass only in WaitingHumanPass, both forward buttons
        /// only in Reviewing, and both back buttons whenever SpaceCount is not 60, whatever the
        /// state.
        /// </summary>
        protected void ApplySensivity() {
            bool backIsAvailable = true;
            bool fwdIsAvailable = true;
            bool passIsAvailable = true;

            if (graphicsGC.SpaceCount == 60) {
                backIsAvailable = false;
            }
            
            // おそらく以下の方法もやむを得ない。
            passIsAvailable = false;
            fwdIsAvailable = false;
            
            switch (appState) {
                case AppState.WaitingHumanPass: {
                   passIsAvailable = true; 
                   break;
                }
                case AppState.Reviewing: {
                   fwdIsAvailable = true;
                   break;
               }
               default: break;
            }
            
            win.buttonPass.Enabled = passIsAvailable;
            win.buttonFwd.Enabled = fwdIsAvailable;
            win.buttonFwd2End.Enabled = fwdIsAvailable;
            win.buttonBack.Enabled = backIsAvailable;
            win.buttonBack2Begin.Enabled = backIsAvailable; 
        }

        /// <summary>
        /// Called when review reaches the recorded final position, it chooses the waiting state
        /// from the board again so play can go on from there.
        /// </summary>
        private void DoAfterReviewingDone() {
            if (graphicsGC.IsGameEnd()) {
                appState = AppState.GameDone;
            } else if (graphicsGC.MustBePassed() && current.IsHuman) {
                appState = AppState.WaitingHumanPass;
            } else {
                appState = AppState.WaitingHumanClick;
            }
 
            ApplySensivity();
        }

        /// <summary>
        /// Replays one recorded move on graphicsGC; if the side to move cannot move, a pass is
        /// applied first and the turn handed on.
        /// </summary>
        private void FwdOneStep() {
            if (graphicsGC.MustBePassed()) {
                graphicsGC.Pass();
                current = current.Next;
            }

            // The history is looked up by the current empty-square count, so each replayed move
            // lowers SpaceCount and the next lookup finds the following move.
            int move = advancedGC.GetHistory(graphicsGC.SpaceCount);
            graphicsGC.Reverse(move);
            current = current.Next;
        }

        public void buttonOK_Click() {
            // Restart first, so a running search is asked to stop through the player that runs
            // it. LateInit chooses start and current again from the radio buttons, so this only
            // matters until then.
            Restart();
            current = start;
        }
        
        /// <summary>
        /// Enters DelayedInit; if a search is running, only ForceBreak is set and timer_Tick calls
        /// LateInit after the worker finishes, otherwise LateInit runs at once.
        /// </summary>
        private void Restart(){
            appState = AppState.DelayedInit; 
            if (win.backgroundWorker.IsBusy) {
                current.ForceBreak = true;
            } else {
                LateInit();
            }
        }

		// 盤面(静的に見えている部分)を描画する
        public void panelBoardOuter_Paint() {
            // Fills the surround dark green and paints a black area before the board draws itself
            // on top.
            outerArea.Clear(Color.DarkGreen);
            outerArea.FillRectangle(Brushes.Black, 7, 7, 514, 450);
            graphicsGC.DrawBoard();
        }

		// 好きな場所をクリックした時にその座標を取得して判定
        public void innerBoard_Click(object sender, EventArgs e) { 
            // Clicks count only for a human while a move is awaited; at any other step they are
            // ignored.
            if (!current.IsHuman || appState != AppState.WaitingHumanClick) { return; }
            MouseEventArgs me = (MouseEventArgs)e;
            // Pixel position is divided by the cell size, X giving the column and Y the row; if
            // pixMapSizeH were 50, X = 130 would give column 2.
            int col = me.Location.X / GraphicsBoard.pixMapSizeH;
            int posn = GameContext.Move(me.Location.Y / GraphicsBoard.pixMapSizeV, col);
            
            // Illegal squares are ignored and the state stays WaitingHumanClick.
            if (graphicsGC.Feasible(posn)) {
                // Clicks are taken only while a human is asked to move, and no search runs then.
                // A busy worker in any state but WaitingComputerDone is treated as fatal.
                if (win.backgroundWorker.IsBusy) {
                    current.ForceBreak = true;
                    if (appState != AppState.WaitingComputerDone) {
                        throw (new Exception("Unexpected app status at human click"));
                    }
                }
                // The move is added to savedText, and the text box is refilled from it.
                savedText += prompt + GameContext.StrMove(posn) + "\r\n";
                win.textBox.Clear();
                win.textBox.AppendText(savedText);
                
                // advancedGC is rebuilt before the animation starts; timer_Tick then steps the
                // animation, and AfterAnimation carries the game on.
                advancedGC.BuildFromGC(graphicsGC);
                graphicsGC.StartAnimation(posn);
                appState = AppState.InAnimation;
            }
        }

		// タイマーで思考の完了待ち、遅延初期化、アニメーションを進める
        public void timer_Tick() {
            switch (appState) {
                case AppState.WaitingComputerDone: {
                       if (win.backgroundWorker.IsBusy) {
                           // While thinking, each tick is counted on the player and shown as one
                           // dot.
                           current.ticks++;
                           win.textBox.AppendText(".");
                       } else {
                           // GetMove is read only after the worker is idle; a result of 0 is taken
                           // as a pass.
                           int posn = current.GetMove();
                           savedText = savedText + prompt + current.ChatString + "\r\n";
                           win.textBox.Clear();
                           win.textBox.AppendText(savedText);

                           win.textBox4log.AppendText(current.AnalyzedString + "\r\n");

                           // A pass skips the animation: the turn moves on and the next Prompt
                           // starts at once.
                           if (posn == 0) {
                               graphicsGC.Pass();
                               current = current.Next;
                               appState = AppState.Prompt;
                               NextState();
                           } else {
                               appState = AppState.InAnimation;
                               graphicsGC.StartAnimation(posn);
                           }
                       }
                   }
                   break;
                case AppState.DelayedInit: {
                       if (!win.backgroundWorker.IsBusy) {
                           LateInit();
                       }
                   }
                   break;
                case AppState.InAnimation: {
                       if (graphicsGC.AtTick()) {
                           appState = AppState.AfterAnimation;
                           NextState();
                       }
                   }
                   break;
            }
        }

		// パスボタンを押した時の処理
        public void buttonPass_Click() {
            // Acts only in WaitingHumanPass: passes on the shown board, hands the turn to the
            // other player and re-enters Prompt.
            if (appState == AppState.WaitingHumanPass) {
                win.textBox.Clear();
                win.textBox.AppendText(savedText);
                win.textBox4log.AppendText(savedText);

                graphicsGC.Pass();
                current = current.Next;
                appState = AppState.Prompt;
                NextState();
            }
        }

        /// <summary>
        /// From GameDone, the finished game is first built into advancedGC and the state set to
        /// Reviewing; then the shown board is reset to the start and redrawn. Other states ignore
        /// the button.
        /// </summary>
        public void buttonBack2Begin_Click() {
            switch (appState) {
                case AppState.GameDone: {
                        advancedGC.BuildFromGC(graphicsGC);
                        appState = AppState.Reviewing;
                    }
                    goto case AppState.Reviewing;
                 case AppState.Reviewing: {
                        graphicsGC.Init();
                        graphicsGC.DrawToBuffer(false, false);
                        graphicsGC.DrawBoard();

                        ApplySensivity();
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Steps back by replaying, not undoing: the board is reset and FwdOneStep repeats until
        /// one move fewer is shown; for example, from SpaceCount 30 the loop replays until
        /// SpaceCount is 31.
        /// </summary>
        public void buttonBack_Click() {
            switch (appState) {
                case AppState.GameDone: {
                        advancedGC.BuildFromGC(graphicsGC);
                        appState = AppState.Reviewing;
                    }
                    goto case AppState.Reviewing;
                case AppState.Reviewing: {
                        int count = graphicsGC.SpaceCount;
                        graphicsGC.Init();
                        while (graphicsGC.SpaceCount > count + 1) {
                            FwdOneStep();
                        }
                        graphicsGC.DrawToBuffer(false, false);
                        graphicsGC.DrawBoard();
              
                        ApplySensivity();
                        break; 
                    }
                default: break;
            }
        }

        /// <summary>
        /// Replays one move; when the shown SpaceCount matches the recorded final position, review
        /// ends and DoAfterReviewingDone picks the next state.
        /// </summary>
        public void buttonFwd_Click() {
            if (appState == AppState.Reviewing) {
                FwdOneStep();
                if (graphicsGC.SpaceCount == advancedGC.SpaceCount) {
                    graphicsGC.DrawToBuffer(true, false);
                    graphicsGC.DrawBoard();
                    DoAfterReviewingDone();
                } else {
                    graphicsGC.DrawToBuffer(false, false);
                    graphicsGC.DrawBoard();
                    ApplySensivity();
                }
            }
        }

        /// <summary>
        /// Jumps to the recorded final position by copying advancedGC into the shown board, then
        /// leaves review.
        /// </summary>
        public void buttonFwd2End_Click() {
            if (appState == AppState.Reviewing) {
                graphicsGC.CopyFrom(advancedGC);
                graphicsGC.DrawToBuffer(true, false);
                graphicsGC.DrawBoard();
                DoAfterReviewingDone();
            }
        }

        /// <summary>
        /// Runs on the worker thread; ForceBreak is cleared before Think so a stop request set by
        /// an earlier Restart does not end the new search.
        /// </summary>
        public void backgroundWorker_DoWork() {
            current.ForceBreak = false;
            current.Think();
        }

        /// <summary>
        /// Writes the log text box to the chosen file as UTF-16 through Encoding.Unicode.
        /// </summary>
        public void buttonSaveFile_Click() {
            if (win.saveFileDialog.ShowDialog() == DialogResult.OK) {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(win.saveFileDialog.OpenFile(), Encoding.Unicode);
                sw.Write(win.textBox4log.Text);
                sw.Close();
            }
        }

        /// <summary>
        /// Resigning restarts the game with the current settings through Restart.
        /// </summary>
        public void buttonResign_Click() {
            Restart();
        }

        /// <summary>
        /// Flips which radio button is checked, so LateInit gives the first move to the other
        /// player after the restart.
        /// </summary>
        public void buttonSwitch_Click() {
            if (win.radioButtonA.Checked) {
                win.radioButtonB.Checked = true;
            } else {
                win.radioButtonA.Checked = true;
            }
            Restart();

            //先手後手を入れ替える場合
        }
        
        /// <summary>
        /// Steps of the state machine: DelayedInit waits for a stopped search, InAnimation and
        /// AfterAnimation bracket a move's animation, and Reviewing steps through a finished game.
        /// </summary>
        private enum AppState {
            DelayedInit,
            Prompt,
            WaitingHumanPass,
            WaitingHumanClick,
            WaitingComputerDone,
            InAnimation,
            AfterAnimation,
            Reviewing,
            GameDone
        }

        const string kampa_info = "作者(bravevex)は1996年に発病して以来、統合失調症のため定職につけず、プータローで、貧乏してます。\n￥nまだまだ不出来なプログラムにカンパをお願いするのは気がひけるのですが、\n\n些細な金額でもいいので、カンパをして私のモチベーションをあげるお手伝いをしていただけないでしょうか？\n\nカンパに関する情報は、http://donation.example/　にあります。";
    }
}
