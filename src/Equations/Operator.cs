/*
 * Defines condition operators as named singleton objects rather than an enum. LogicalOperator
 * exposes eight fixed instances, AND, OR and six comparisons, each labelled by its symbol. Because
 * Operator does not override Equals, two operators match only when they are the same instance.
 */
namespace Integral.Equations
{
    public class Operator
    {
        private string _name;

        /// <summary>
        /// Protected, so operators come only from subclasses.
        /// </summary>
        protected Operator(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Gives back the symbol passed in, such as "&gt;=" for GreaterThanOrEqual.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The shared operators of a LogicalCondition; they are compared by reference.
    /// </summary>
    public class LogicalOperator : Operator
    {
        public static readonly LogicalOperator And = new LogicalOperator("AND");
        public static readonly LogicalOperator Or = new LogicalOperator("OR");
        public static readonly LogicalOperator Equal = new LogicalOperator("=");
        public static readonly LogicalOperator NotEqual = new LogicalOperator("<>");
        public static readonly LogicalOperator GreaterThan = new LogicalOperator(">");
        public static readonly LogicalOperator GreaterThanOrEqual = new LogicalOperator(">=");
        public static readonly LogicalOperator LessThan = new LogicalOperator("<");
        public static readonly LogicalOperator LessThanOrEqual = new LogicalOperator("<=");

        /// <summary>
        /// Private, so these eight fields are the only LogicalOperator instances there can be.
        /// </summary>
        private LogicalOperator(string name)
            : base(name)
        {
        }
    }
}
