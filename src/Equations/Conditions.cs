/*
 * Models a condition as a tree. LogicalCondition nodes pair an operator with a growable list of
 * child conditions. PropertyCondition and LeafCondition are leaves that stand for a property's
 * value and for a fixed value; each reports a null operator and no operands. A walker can
 * therefore tell a leaf by its null Operator and recurse through Operands until it reaches one.
 */
using System;
using System.Collections.Generic;

namespace Integral.Equations
{
    public interface ICondition
    {
        Operator Operator { get; }

        IList<ICondition> Operands { get; }
    }

    /// <summary>
    /// Applies its operator to its operands.
    /// </summary>
    public class LogicalCondition : ICondition
    {
        private LogicalOperator _operator;
        private List<ICondition> _operands = new List<ICondition>();

        public LogicalCondition(LogicalOperator op)
        {
            _operator = op;
        }

        public Operator Operator { get { return _operator; } }
        /// <summary>
        /// Returns the live list, so a tree is built by adding children to it directly.
        /// </summary>
        public IList<ICondition> Operands { get { return _operands; } }
    }

    /// <summary>
    /// An operand that stands for a property's value.
    /// </summary>
    public class PropertyCondition : ICondition
    {
        private Property _property;

        public PropertyCondition(Property property)
        {
            _property = property;
        }

        public Property Property { get { return _property; } }
        public Operator Operator { get { return null; } }
        /// <summary>
        /// A new empty array is returned on each read. As an IList it is fixed size, so calling Add
        /// on it throws NotSupportedException instead of attaching a child.
        /// </summary>
        public IList<ICondition> Operands { get { return new ICondition[0]; } }
    }

    /// <summary>
    /// An operand that stands for a fixed value.
    /// </summary>
    public class LeafCondition : ICondition
    {
        private object _object;

        public LeafCondition(object value)
        {
            _object = value;
        }

        public object Object { get { return _object; } }
        public Operator Operator { get { return null; } }
        /// <summary>
        /// Same as for PropertyCondition: an empty, fixed-size operand list on each read.
        /// </summary>
        public IList<ICondition> Operands { get { return new ICondition[0]; } }
    }

    /// <summary>
    /// A property a condition can test, given by its name and the CLR type of its values.
    /// </summary>
    public class Property
    {
        private string _name;
        private Type _type;

        public Property(string name, Type type)
        {
            _name = name;
            _type = type;
        }

        public string Name { get { return _name; } }
        public Type Type { get { return _type; } }
    }
}
