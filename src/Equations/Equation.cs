namespace Integral.Equations
{
    /// <summary>
    /// A named condition tree over the properties a source offers.
    /// </summary>
    public class Equation
    {
        private string _name;
        private ICondition _rootCondition;
        private PropertyCondition[] _propertyConditions = new PropertyCondition[0];

        public Equation(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public ICondition RootCondition
        {
            get { return _rootCondition; }
            set { _rootCondition = value; }
        }

        /// <summary>
        /// One condition for each property the equation may test.
        /// </summary>
        public PropertyCondition[] PropertyConditions
        {
            get { return _propertyConditions; }
            set { _propertyConditions = value; }
        }
    }
}
