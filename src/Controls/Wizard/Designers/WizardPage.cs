using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>
    /// Enables design of a WizardPage in Visual Studio designer
    /// </summary>
    public class WizardPageDesigner : ParentControlDesigner
    {
        /// <summary>
        /// Add a custom menu item that allows removal of the page
        /// </summary>
        public override System.ComponentModel.Design.DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = new DesignerVerbCollection();
                verbs.Add(new DesignerVerb("Remove Page", new System.EventHandler(this.handleRemovePage)));
                return verbs;
            }
        }
        /// <summary>
        /// Handles removal of the page
        /// </summary>
        private void handleRemovePage(object sender, System.EventArgs e)
        {
            WizardPage wp = this.Control as WizardPage;            
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            IComponentChangeService changeservice = (IComponentChangeService)GetService(typeof(IComponentChangeService));            
            DesignerTransaction t = host.CreateTransaction("Remove Page");
            // Is the parent a Wizard
            if (wp.Parent is Wizard)
            {
                // Delete the Wizard Page
                Wizard wiz = wp.Parent as Wizard;
                changeservice.OnComponentChanging(wiz, null);
                wiz.Pages.Remove(wp);
                wiz.Controls.Remove(wp);
                changeservice.OnComponentChanged(wiz, null, null, null);
                host.DestroyComponent(wp);                
            }
            else
            {
                // Delete another type of wizard page
                changeservice.OnComponentChanging(wp, null);                
                changeservice.OnComponentChanged(wp, null, null, null);
                host.DestroyComponent(wp);                
            }
            t.Commit();
        }
    }
}
