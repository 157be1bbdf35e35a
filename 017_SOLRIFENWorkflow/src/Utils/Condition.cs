/*
 * Decides whether a workflow routing condition holds by comparing two operands with an operation.
 * The Result property picks a kind of comparison from where the first operand comes from and, for
 * cabinet fields, from the field's data type, which it looks up on every read. It then hands the
 * work to one of three private comparers, for dates, decimals or lower-cased text. Operations a
 * comparer does not handle fall back to equality, and operand sources other than the two checked
 * ones always give false.
 */
using System;
using System.Globalization;
using SOLRIFEN.Shared;
using SOLRIFEN.Core;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Workflow Condition
    /// </summary>
    [Serializable]
    class Condition
    {
        /// <summary>
        /// Operand a
        /// </summary>
        private Operand operanda;
        /// <summary>
        /// Operand b
        /// </summary>
        private Operand operandb;
        /// <summary>
        /// Operation
        /// </summary>
        private Operation operation;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operanda">Operand a</param>
        /// <param name="operandb">Operand b</param>
        /// <param name="operation">Operation</param>
        public Condition(Operand operanda, Operand operandb, Operation operation)
        {
            this.OperandA = operanda;
            this.OperandB = operandb;
            this.Operation = operation;
        }

        /// <summary>
        /// Operand A
        /// </summary>
        public Operand OperandA
        {
            get { return this.operanda; }
            set { this.operanda = value; }
        }

        /// <summary>
        /// Operand B
        /// </summary>
        public Operand OperandB
        {
            get { return this.operandb; }
            set { this.operandb = value; }
        }

        /// <summary>
        /// Operation
        /// </summary>
        public Operation Operation
        {
            get { return this.operation; }
            set { this.operation = value; }
        }

        /// <summary>
        /// Condition result
        /// </summary>
        public bool Result
        {
            get
            {
                // Accept/reject operands are always compared as text, with no field lookup.
                if (this.OperandA.Source == Operand.SourceType.AcceptReject)
                    return AlphaOperation();
                else if (this.OperandA.Source == Operand.SourceType.CabinetField)
                {
                    // A new FieldManager and a new field lookup are created on each read of
                    // Result, so the field's type is fetched again every time the condition is
                    // evaluated.
                    FieldManager fmanager = new FieldManager();
                    IField field = fmanager.GetField(this.OperandA.FieldID, false);
                    // The data type chooses the comparer. A Date field compares dates; Number,
                    // Decimal and Money compare decimals; every other type compares lower-cased
                    // strings.
                    switch (field.DataType.CodeName)
                    {
                        case SOLRIFENDataType.InternalName.Date:
                            return this.DateOperation();
                        case SOLRIFENDataType.InternalName.Number:
                        case SOLRIFENDataType.InternalName.Decimal:
                        case SOLRIFENDataType.InternalName.Money:
                            return NumericOperation();
                        default:
                            return AlphaOperation();
                    }
                }
                // Reached only when OperandA.Source is neither AcceptReject nor CabinetField.
                return false;
            }
        }

        /// <summary>
        /// Perform a Date operation
        /// </summary>
        /// <returns>Boolean</returns>
        private bool DateOperation()
        {
            // Both values go through Convert.ToDateTime, so a null value becomes DateTime.MinValue
            // and a string that is not a date throws FormatException before any comparison is
            // made.
            DateTime a = Convert.ToDateTime(this.OperandA.Value);
            DateTime b = Convert.ToDateTime(this.OperandB.Value);
            switch (this.Operation)
            {
                case Operation.GreaterThan:
                    return a > b;
                case Operation.GreaterThanOrEqualTo:
                    return a >= b;
                case Operation.LessThan:
                    return a < b;
                case Operation.LessThanOrEqualTo:
                    return a <= b;
                case Operation.NotEqual:
                    return a != b;
                default:
                    // Any operation not listed above, including the text operations such as
                    // Contains, ends here as an equality test.
                    return a == b;
            }
        }

        /// <summary>
        /// Perform a numeric operation
        /// </summary>
        /// <returns>Boolean</returns>
        private bool NumericOperation()
        {
            // Decimal comparison is exact on value, so 10.50 and 10.5 compare equal. A null value
            // becomes 0, and a non-numeric string throws FormatException.
            decimal a = Convert.ToDecimal(this.OperandA.Value);
            decimal b = Convert.ToDecimal(this.OperandB.Value);
            switch (this.Operation)
            {
                case Operation.GreaterThan:
                    return a > b;
                case Operation.GreaterThanOrEqualTo:
                    return a >= b;
                case Operation.LessThan:
                    return a < b;
                case Operation.LessThanOrEqualTo:
                    return a <= b;
                case Operation.NotEqual:
                    return a != b;
                default:
                    return a == b;
            }
        }

        /// <summary>
        /// Perform an alpha operation
        /// </summary>
        /// <returns>Boolean</returns>
        private bool AlphaOperation()
        {
            // Both sides use the operands' ToString text rather than Value, lower-cased with the
            // invariant culture, so every test ignores case: with A "Invoice-A" and B "INVOICE",
            // StartsWith gives true because "invoice-a" starts with "invoice".
            string a = this.OperandA.ToString().ToLowerInvariant();
            string b = this.OperandB.ToString().ToLowerInvariant();
            switch (this.Operation)
            {
                case Operation.Equal:
                    return a == b;
                case Operation.NotEqual:
                    return a != b;
                case Operation.Contains:
                    return a.Contains(b);
                case Operation.StartsWith:
                    return a.StartsWith(b);
                case Operation.EndsWith:
                    return a.EndsWith(b);
                // Length tests compare character counts only: "abc" against "xy" is LongerThan
                // because 3 > 2, whatever the letters are.
                case Operation.LongerThan:
                    return a.Length > b.Length;
                case Operation.ShorterThan:
                    return a.Length < b.Length;
                default:
                    return a == b;
            }
        }

        public override string ToString()
        {
            // Operation is printed by its enum name between the two operands' own string forms.
            return string.Format(CultureInfo.CurrentUICulture, "{0} {1} {2}", this.OperandA, this.Operation, this.OperandB);
        }
    }
}
