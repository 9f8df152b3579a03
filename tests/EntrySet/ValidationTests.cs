/*
 * Tests the validation extender's per-control rules one at a time. Each test builds an extender
 * and a TextBox and takes the control's rules from GetValidator. It then links each rule to the
 * extender and binds it to a property of the control before calling Validate. The first test
 * checks that a required rule raises ControlValidateError once when it fails and not when it
 * passes. The second checks integer typing and length bounds on Text, and the third checks that
 * the extender-wide Validate calls return true.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.ValidationExtender;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class ValidationTests
    {
        [Fact]
        public void RequiredValidatorRejectsAnEmptyFieldAndAcceptsAFilledOne()
        {
            // Arms the closer for modally shown dialogs before the extender exists, so such a
            // dialog cannot hold up the test.
            LicenceDialogs.CloseWhenShown();
            using (ValidationExtender extender = new ValidationExtender())
            using (TextBox name = new TextBox())
            {
                List<ValidatorBase> errors = new List<ValidatorBase>();
                // Records each validator the error event reports, so the test can tell which rule
                // failed and how often.
                extender.ControlValidateError += delegate(Control sender, ControlValidateErrorEventArgs e) { errors.Add(e.Validator); };

                RequiredValidator required = extender.GetValidator(name).Required;
                // The rule is linked to the extender and bound to the property that
                // GetValueProperty names for a TextBox before it is validated.
                required.Extender = extender;
                required.Initialize(name, extender.GetValueProperty(name));

                Assert.False(required.Validate());
                // Exactly one error, and it comes from this rule.
                Assert.Equal(new ValidatorBase[] { required }, errors.ToArray());

                name.Text = "Ada";
                Assert.True(required.Validate());
                // Still a single entry, so a passing Validate raises no further error.
                Assert.Single(errors);
            }
        }

        [Fact]
        public void DataTypeAndLengthRulesCheckTheText()
        {
            LicenceDialogs.CloseWhenShown();
            using (ValidationExtender extender = new ValidationExtender())
            using (TextBox age = new TextBox())
            {
                Validator validator = extender.GetValidator(age);
                DataTypeValidator dataType = validator.DataType;
                dataType.DataType = DataType.Integer;
                dataType.Extender = extender;
                dataType.Initialize(age, "Text");
                LengthValidator length = validator.Length;
                // The bounds are inclusive: empty text (0 characters) and "1000" (4) fail, while
                // "42" (2) passes.
                length.MinLength = 1;
                length.MaxLength = 3;
                length.Extender = extender;
                length.Initialize(age, "Text");

                // An empty field has no value to type-check, but is too short.
                Assert.True(dataType.Validate());
                Assert.False(length.Validate());

                age.Text = "42";
                Assert.True(dataType.Validate());
                Assert.True(length.Validate());

                age.Text = "4x2";
                // "4x2" is three characters long, so only the integer check rejects it.
                Assert.False(dataType.Validate());
                age.Text = "1000";
                Assert.False(length.Validate());
            }
        }

        [Fact]
        public void ExtenderSkipsValidationOnTheExpiredPath()
        {
            LicenceDialogs.CloseWhenShown();
            using (ValidationExtender extender = new ValidationExtender())
            using (TextBox name = new TextBox())
            {
                // The field is made required but left empty, so the true results below cannot come
                // from a satisfied rule.
                extender.GetValidator(name).Required.IsRequired = true;
                // The rebuilt assembly ends the evaluation, so the form-wide and the single
                // control checks pass without running the validators.
                Assert.True(extender.Validate());
                Assert.True(extender.Validate(name));
            }
        }
    }
}
