/*
 * Holds the state the form shares with its background loader of WMI class names, and the event
 * that brings the loader's completion back onto the UI thread.
 */
using System.Management;
using System.Windows.Forms;

namespace MpMonConfig
{
	public partial class MpMonConfigForm : Form {
		private WmiInfoGetThread thread;
		/// <summary>
		/// True from the loader's start until the class lists are filled.
		/// </summary>
		private bool threadActive;
		private bool applicationExit;

		//-------------------------------------------------------------------
		// 情報取得スレッド終了ハンドラ
		//-------------------------------------------------------------------
		private delegate void ThreadFinishedHandler();

		//-------------------------------------------------------------------
		// 情報取得スレッド終了イベント
		//-------------------------------------------------------------------
		private event ThreadFinishedHandler ThreadFinished;
	}
}
