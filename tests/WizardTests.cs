/*
 * Two xUnit tests of the wizard control. One builds a wizard with two pages on a design surface
 * and checks that the page designer's Remove Page verb takes a page out of both the page list and
 * the controls. The other shows a wizard on a form, removes the second of its two pages, and
 * checks that the Finish button shows in place of Next.
 */
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Valrovio.VisualFramework.Controls.Wizard;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    public class WizardTests
    {
        [Fact]
        public void RemovePageVerbTakesThePageOutOfTheWizard()
        {
            using (DesignSurface surface = new DesignSurface(typeof(UserControl)))
            {
                // Pages made through the host get designers, which supply the verb.
                IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                Wizard wizard = (Wizard)host.CreateComponent(typeof(Wizard));
                WizardPage first = (WizardPage)host.CreateComponent(typeof(WizardPage));
                WizardPage second = (WizardPage)host.CreateComponent(typeof(WizardPage));
                wizard.Controls.Add(first);
                wizard.Controls.Add(second);
                wizard.Pages.AddRange(new[] { first, second });

                // Single fails the test unless exactly one verb has this text.
                DesignerVerb removePage = host.GetDesigner(first).Verbs.Cast<DesignerVerb>().Single(v => v.Text == "Remove Page");
                removePage.Invoke();

                Assert.DoesNotContain(first, wizard.Pages);
                Assert.DoesNotContain(first, wizard.Controls.Cast<Control>());
                Assert.Contains(second, wizard.Pages);
            }
        }

        [Fact]
        public void RemovingTheLastPageGivesTheShownPageBeforeItFinish()
        {
            using (Form form = new Form())
            {
                Wizard wizard = new Wizard { Dock = DockStyle.Fill };
                WizardPage first = new WizardPage(), second = new WizardPage();
                wizard.Controls.AddRange(new Control[] { first, second });
                wizard.Pages.AddRange(new[] { first, second });
                form.Controls.Add(wizard);
                // Shown because Visible reads false on controls of a hidden form.
                form.Show();

                wizard.Pages.Remove(second);

                Assert.True(ConnectionTests.Find<Button>(form, "btnFinish").Visible);
                Assert.False(ConnectionTests.Find<Button>(form, "btnNext").Visible);
            }
        }
    }
}
