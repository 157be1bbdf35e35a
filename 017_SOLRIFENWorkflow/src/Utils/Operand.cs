/*
 * Holds one operand of a workflow rule: a value, the kind of source it comes from, and an optional
 * record field id. The constructors chain so that each one sets only what it adds, and a bare
 * value defaults to a static source. ToString turns the operand into display text. It looks the
 * field up through FieldManager when no value is held but a positive field id is.
 */
using System;
using SOLRIFEN.Core;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Workflow.Utils
{
    /// <summary>
    /// Generic Instruction Operand 
    /// </summary>
    [Serializable]
    class Operand
    {
        #region Enumerations

        /// <summary>
        /// Instruction source
        /// </summary>
        public enum SourceType
        {
            /// <summary>
            /// Cabinet Field
            /// </summary>
            CabinetField,
            /// <summary>
            /// Accept or Reject value
            /// </summary>
            AcceptReject,
            /// <summary>
            /// Static value
            /// </summary>
            StaticValue
        }

        #endregion

        #region Member[s]

        /// <summary>
        /// Actual or Substituted Value of Operand
        /// </summary>
        private object operandValue;

        /// <summary>
        /// Type of Source
        /// </summary>
        private SourceType sourceType;

        /// <summary>
        /// Cabinet Field Id
        /// </summary>
        private int fieldId;

        #endregion

        #region Constructor[s]

        /// <summary>
        /// Initializes a new instance of the Operand class.
        /// </summary>
        public Operand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Operand class.
        /// </summary>
        /// <param name="value"></param>
        public Operand(object value) :
            this(value, SourceType.StaticValue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Operand class.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="source"></param>
        public Operand(object value, SourceType source) :
            this()
        {
            // Both properties are plain field setters, so any value, null included, is stored as
            // given; Operand(value) reaches here with Source fixed to StaticValue.
            this.Value = value;
            this.Source = source;
        }

        /// <summary>
        /// Initializes a new instance of the Operand class.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="source"></param>
        /// <param name="fieldid"></param>
        public Operand(object value, SourceType source, int fieldid) :
            this(value, source)
        {
            // Runs after the two-argument constructor body, so Value and Source are already set;
            // FieldID stays 0 in every other constructor.
            this.FieldID = fieldid;
        }

        #endregion

        #region Property[s]

        /// <summary>
        /// Value of Operand
        /// </summary>
        public object Value
        {
            get { return this.operandValue; }
            set { this.operandValue = value; }
        }

        /// <summary>
        /// Source Type for Operand
        /// </summary>
        public SourceType Source
        {
            get { return this.sourceType; }
            set { this.sourceType = value; }
        }


        /// <summary>
        /// Get/Set Field Id
        /// </summary>
        public int FieldID
        {
            get { return this.fieldId; }
            set { this.fieldId = value; }
        }
        #endregion

        public override string ToString()
        {
            FieldManager manager;
            IField field;
            // A field lookup happens only when no value is held and FieldID is positive. Example:
            // Value null and FieldID 7 gives the text of field 7; Value null and FieldID 0 gives
            // "Computed Value"; Value 12 and FieldID 7 gives "12", because a held value wins over
            // the field.
            if (this.Value == null && this.FieldID > 0)
            {
                // A new FieldManager is created on every call, so each ToString with a field id
                // goes through GetField again rather than using a cached result.
                manager = new FieldManager();
                field = manager.GetField(this.FieldID, false);
                return field.ToString();
            }
            else
            {
                // Reached when a value is held, or when FieldID is 0 or negative.
                if (this.Value == null)
                    return "Computed Value";
                else
                    return this.Value.ToString();
            }
        }
    }
}
