/*
 * Checks DotNetMessageHandler.PreTranslateMessage against three kinds of window message and what
 * it does with each message's lResult. A Tab key-down sent to a focused text box on a shown form
 * is handled and moves focus to the next box. A message taken by an application-wide message
 * filter is handled, and the filter's result comes back in lResult. A handle that no managed
 * control owns is not handled, and lResult is left as it was.
 */
using System;
using System.Windows.Forms;
using CalbeTro.Platform.UI.MFC.DotNetMessageHandler;
using CalbeTroPlatformUIInterfaces;
using Xunit;

namespace Backend.Tests
{
    public class MessageHandlerTests
    {
        /// <summary>
        /// Win32 identifier of the key-down message.
        /// </summary>
        const uint WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Claims every message and sets a result of 42, so the test can tell the filter's result
        /// was copied back into lResult.
        /// </summary>
        class TakeEveryMessage : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                m.Result = new IntPtr(42);
                return true;
            }
        }

        [Fact]
        public void TheOwningControlsPreprocessingHandlesADialogKey()
        {
            using (Form form = new Form())
            {
                TextBox first = new TextBox(), second = new TextBox();
                form.Controls.AddRange(new Control[] { first, second });
                form.Show();
                // Focus must start on the first box for Tab to move it to the second.
                first.Focus();
                tagSBDMSG message = new tagSBDMSG { hWnd = first.Handle, message = WM_KEYDOWN, wParam = (uint)Keys.Tab };

                Assert.True(new DotNetMessageHandler().PreTranslateMessage(ref message));
                Assert.True(second.Focused);
            }
        }

        [Fact]
        public void AnApplicationFilterTakesTheMessageAndItsResultComesBack()
        {
            TakeEveryMessage filter = new TakeEveryMessage();
            // The filter is application-wide, so it is removed in finally; otherwise every later
            // message would be taken with result 42.
            Application.AddMessageFilter(filter);
            try
            {
                tagSBDMSG message = new tagSBDMSG { hWnd = new IntPtr(1), message = WM_KEYDOWN, wParam = (uint)Keys.A };
                Assert.True(new DotNetMessageHandler().PreTranslateMessage(ref message));
                Assert.Equal(42, message.lResult);
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
        }

        [Fact]
        public void AWindowThatNoManagedControlOwnsIsNotHandled()
        {
            // No managed control owns this handle, and lResult starts at 7 to show that an
            // unhandled message leaves it unchanged.
            tagSBDMSG message = new tagSBDMSG { hWnd = new IntPtr(0x7FFF0000), message = WM_KEYDOWN, wParam = (uint)Keys.Tab, lResult = 7 };
            Assert.False(new DotNetMessageHandler().PreTranslateMessage(ref message));
            Assert.Equal(7, message.lResult);
        }
    }
}
