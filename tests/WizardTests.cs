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
                IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                Wizard wizard = (Wizard)host.CreateComponent(typeof(Wizard));
                WizardPage first = (WizardPage)host.CreateComponent(typeof(WizardPage));
                WizardPage second = (WizardPage)host.CreateComponent(typeof(WizardPage));
                wizard.Controls.Add(first);
                wizard.Controls.Add(second);
                wizard.Pages.AddRange(new[] { first, second });

                DesignerVerb removePage = host.GetDesigner(first).Verbs.Cast<DesignerVerb>().Single(v => v.Text == "Remove Page");
                removePage.Invoke();

                Assert.DoesNotContain(first, wizard.Pages);
                Assert.DoesNotContain(first, wizard.Controls.Cast<Control>());
                Assert.Contains(second, wizard.Pages);
            }
        }
    }
}
