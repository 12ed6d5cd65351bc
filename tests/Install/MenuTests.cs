/*
 * Checks that Mutex.Create succeeds on the first call and is refused on the second. Also checks
 * that InstallForm builds at a 600 by 380 client size with a background image, an icon and three
 * controls that each have a background image.
 */
using System.Windows.Forms;
using Xunit;

namespace Ixtevik.Install.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SecondMutexCreateIsRefused()
        {
            // The refusal on the next line only means something if this first call succeeds.
            Assert.True(Mutex.Create());
            Assert.False(Mutex.Create());
        }

        [Fact]
        public void FormBuildsWithItsResources()
        {
            using (Form form = new InstallForm())
            {
                Assert.Equal(600, form.ClientSize.Width);
                Assert.Equal(380, form.ClientSize.Height);
                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(form.Icon);
                Assert.Equal(3, form.Controls.Count);
                foreach (Control button in form.Controls)
                {
                    Assert.NotNull(button.BackgroundImage);
                }
            }
        }
    }
}
