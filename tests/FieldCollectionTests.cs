using Valrovio.VisualFramework.Controls;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    public class FieldCollectionTests
    {
        [Fact]
        public void FieldsAreFoundByColumnName()
        {
            FieldCollection fields = new FieldCollection();
            fields.Add("Email", new Field(@"^\S+@\S+$", "Not an e-mail address", "E-mail", "", "The contact's address", false, ""));
            Assert.True(fields.ContainsField("Email"));
            Assert.False(fields.ContainsField("Phone"));
            Assert.Equal("Not an e-mail address", fields["Email"].ValidationErrorText);
        }
    }
}
