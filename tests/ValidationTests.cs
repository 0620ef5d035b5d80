/*
 * Checks ObjectPropertyValidator on a BySquare payment field by field. Every rule passes on one
 * complete payment, and changing a single property fails that property's element alone, with an
 * exact error text. Each field is registered as a ValidatorElement over a fresh TextBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OfficeBySquare;
using Xunit;

// The forms share one display and one registry.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OfficeBySquare.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Each name must match a BySquare property, because EachRuleFailsOnItsOwn sets it by
        /// reflection.
        /// </summary>
        static readonly string[] Fields = { "IBAN", "Amount", "Currency", "VarSymbol", "ConstSymbol", "SpecSymbol", "Address1", "Address2", "Message", "Receiver" };

        static BySquare ValidPayment()
        {
            // Every value lies inside its rule: a ten-digit VarSymbol, a three-digit ConstSymbol
            // and SpecSymbol zero.
            return new BySquare
            {
                IBAN = "SK3112000000198742637541", Amount = 12.5, Currency = "EUR", Date = new DateTime(2026, 12, 20),
                VarSymbol = 1234567890, ConstSymbol = 308, SpecSymbol = 0, Message = "Faktura 1",
                Receiver = "Firma s.r.o.", Address1 = "Hlavna 1", Address2 = "Bratislava"
            };
        }

        static Dictionary<string, ValidatorElement> Register(ObjectPropertyValidator validator)
        {
            var elements = new Dictionary<string, ValidatorElement>();
            foreach (string field in Fields)
            {
                elements[field] = new ValidatorElement(field, new TextBox());
                validator.Add(elements[field]);
            }
            return elements;
        }

        [Fact]
        public void FullPaymentIsValid()
        {
            var validator = new ObjectPropertyValidator(ValidPayment());
            var elements = Register(validator);

            Assert.True(validator.IsValidData());
            Assert.All(elements.Values, v => Assert.True(v.IsValid));
        }

        public static IEnumerable<object[]> BrokenRules()
        {
            yield return new object[] { "IBAN", "", "Pole IBAN je povinné!" };
            yield return new object[] { "IBAN", "SK3X12000000198742637541", "Nesprávne zadaná hodnota (formát): IBAN!" };
            // Amount is rejected both at 0 and at 10000.01, just past 10000, so both ends of its
            // range are tried.
            yield return new object[] { "Amount", 0.0, "Nesprávne zadaná hodnota (formát): Čiastka!" };
            yield return new object[] { "Amount", 10000.01, "Nesprávne zadaná hodnota (formát): Čiastka!" };
            yield return new object[] { "Currency", "CZK", "Nesprávne zadaná hodnota (formát): Mena (Podporovaná hodnota (formát): EUR)!" };
            yield return new object[] { "VarSymbol", -1L, "Nesprávne zadaná hodnota (formát): Variabilný symbol!" };
            // 308 passes on the valid payment, while five digits fail.
            yield return new object[] { "ConstSymbol", 12345, "Nesprávne zadaná hodnota (formát): Konštantný symbol!" };
            // 141 characters, one past the 140 that the error text names.
            yield return new object[] { "Message", new string('x', 141), "Maximálna dĺžka: 140 znakov" };
        }

        [Theory]
        [MemberData(nameof(BrokenRules))]
        public void EachRuleFailsOnItsOwn(string field, object value, string error)
        {
            BySquare payment = ValidPayment();
            // Reflection sets the single field under test, and each literal carries its property's
            // type, such as -1L for a long.
            typeof(BySquare).GetProperty(field).SetValue(payment, value);
            var validator = new ObjectPropertyValidator(payment);
            var elements = Register(validator);

            Assert.False(validator.IsValidData());
            foreach (var element in elements.Values)
            {
                // An element is valid exactly when it is not the changed field, so no rule may
                // fail on its neighbours.
                Assert.Equal(element.FieldName != field, element.IsValid);
            }
            Assert.Equal(error, elements[field].Error);
        }
    }
}
