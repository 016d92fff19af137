/*
 * Holds fixed Chinese captions for the seven standard message box buttons, assigned once in the
 * static constructor before the class is first used.
 */
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Dialogs
{
	internal static class MessageBoxLabels
	{
		/// <summary>
		/// Declared as object, so each value needs a cast wherever a string is expected.
		/// </summary>
		internal static readonly object CancelButtonText;

		internal static readonly object IgnoreButtonText;

		internal static readonly object NoButtonText;

		internal static readonly object OkButtonText;

		internal static readonly object RetryButtonText;

		internal static readonly object YesButtonText;

		internal static readonly object AbortButtonText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MessageBoxLabels()
		{
			// The fields are readonly, so these values cannot change after type initialization.
			CancelButtonText = "取消";
			IgnoreButtonText = "忽略";
			NoButtonText = "否";
			OkButtonText = "确定";
			RetryButtonText = "重试";
			YesButtonText = "是";
			AbortButtonText = "中止";
		}
	}
}
