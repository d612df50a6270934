/*
 * Hands a native message to Windows Forms over COM: the application's message filters see it
 * first, then the managed control that owns the target window, and any result is written back into
 * the caller's structure.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalbeTro.Platform.UI.MFC.DotNetMessageHandler
{
	[Guid("427ACAD8-68AA-44A1-BB8B-BEBDA4362578")]
	[ComVisible(true)]
	public interface IDotNetMessageHandler
	{
		bool PreTranslateMessage(ref CalbeTroPlatformUIInterfaces.tagSBDMSG message);
	}
	
	[Guid("2261A9E0-2D16-495C-8735-1AD3BCAD95F3")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DotNetMessageHandler : IDotNetMessageHandler
	{
		public DotNetMessageHandler()
		{
		}

		public bool PreTranslateMessage(ref CalbeTroPlatformUIInterfaces.tagSBDMSG message)
		{
			// check for application level message filtering
			Message msgNet = Message.Create(message.hWnd, (int)message.message, new IntPtr((int)message.wParam), new IntPtr(message.lParam));
			// A filter that consumes the message ends processing here, and its result is copied
			// back.
			if (Application.FilterMessage(ref msgNet))
			{
				message.lResult = msgNet.Result.ToInt32();
				return true;
			}

			bool handled = false;
			// FromChildHandle also matches a window nested inside a managed control; null leaves
			// the message unhandled.
			Control managedControl = Control.FromChildHandle(message.hWnd);
			if (managedControl != null)
			{
				// Preprocess message
				handled = managedControl.PreProcessMessage(ref msgNet);

				// interpret results
				if (handled)
				{
					message.lResult = msgNet.Result.ToInt32();
				}
			}

			// Check if the message has been handled.
			return handled;
		}
	}
}
