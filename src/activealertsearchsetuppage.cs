/*
 * Builds an alert search filter from a WPF form and converts it to and from an Equation. The form
 * has combo boxes for event type, zones, object, object type, camera, alarmed flag and severity,
 * plus a date range. A BackgroundWorker loads each field's choice list, either from the data
 * channel's values within the dates or from the host's recent values for the device type, and
 * hands the sorted list to the UI thread. Edit handlers set a dirty flag, so the Equation getter
 * rebuilds lazily, and setting Equation fills the controls back. Setting DataChannel or calling
 * SetDeviceType cancels any running load and starts another.
 */
#pragma warning disable 1591

namespace Integral.TD.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.ComponentModel;
    using Integral.TD.ServiceReferences.TD;
    using Integral.Client.Sources;
    using Equations;

    public partial class ActiveAlertSearchSetupPage : ContentControl
    {
        /// <summary>
        /// Property names searched for in the equation's property conditions; the match is exact
        /// and case-sensitive, so a property named "severity" would not be found.
        /// </summary>
        private const string CAMERA_FIELD = "CameraSpecifier";
        private const string ALARMED_FIELD = "Alarmed";
        private const string SEVERITY_FIELD = "Severity";
        /// <summary>
        /// When set, this supplies both the empty equations and the field values; when null, the
        /// device type and host from SetDeviceType are used instead.
        /// </summary>
        private IDataChannel _channel;
        private ITDHost _tdServer;
        private DeviceType _deviceType;
        private Equation _equation;
        /// <summary>
        /// Height of the date row as laid out in XAML, captured once so ShowDate can restore it
        /// after collapsing the row to zero.
        /// </summary>
        private GridLength _dateSize;
        /// <summary>
        /// Set by any filter edit; tells the Equation getter that the cached equation no longer
        /// matches the controls.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Set only by a date change; the next DateRange_FocusChange then reloads the field lists
        /// for the new range.
        /// </summary>
        private bool _fieldsDirty;
        /// <summary>
        /// The worker loading field values, replaced on each PopulateFields and null when no load
        /// is attached.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Static, so one list is shared by every instance of the page; UpdateCameraList on one
        /// page changes what the others show when they next rebuild their camera combo.
        /// </summary>
        static private List<Camera> _cameras = new List<Camera>();
        /// <summary>
        /// Last severity entry seen by SeverityOp_SelectionChanged, so re-selecting the same entry
        /// does not mark the page dirty.
        /// </summary>
        private Operator _current;


        /// <summary>
        /// Sets up fixed choices and defaults; on a given day the start picker allows five years
        /// back up to today and starts six days before today.
        /// </summary>
        public ActiveAlertSearchSetupPage()
        {
            this.InitializeComponent();

            _dateSize = _container.RowDefinitions[0].Height;
            _txtStartDate.MinDate = DateTime.Today.AddYears(-5);
            _txtStartDate.MaxDate = DateTime.Today;            
            _txtStartDate.Value = DateTime.Today.AddDays(-6);
            _dirty = false;

            // The order matters: index 0, with no operator and no text, means no severity filter,
            // and index 1 is Between, which SetCurrentEquation selects by index. Both entries have
            // a null operator, so neither maps to a single comparison.
            _cmbSeverityOperation.Items.Add(new Operator(null, string.Empty));
            _cmbSeverityOperation.Items.Add(new Operator(null, Properties.Resources.FILTER_Between));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.Equal, "="));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.GreaterThan, ">"));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.GreaterThanOrEqual, ">="));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.LessThan, "<"));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.LessThanOrEqual, "<="));
            _cmbSeverityOperation.Items.Add(new Operator(LogicalOperator.NotEqual, "<>"));
            _cmbSeverityOperation.SelectedIndex = 0;

            // The "don't care" entry carries null, so reading Alarmed gives null and no alarmed
            // condition is added.
            _cmbAlarmed.Items.Add(new AlarmedItem(Properties.Resources.ALARMED_IDontCare, null));
            _cmbAlarmed.Items.Add(new AlarmedItem(Properties.Resources.ALARMED_True, true));
            _cmbAlarmed.Items.Add(new AlarmedItem(Properties.Resources.ALARMED_False, false));
            _cmbAlarmed.SelectedIndex = 0;
            _cmbAlarmed.SelectionChanged += new SelectionChangedEventHandler(_cmbAlarmed_SelectionChanged);

            MinSeverity = null;
            MaxSeverity = null;

            // Each field combo starts with an "any" placeholder at index 0; GetCurrentEquation
            // skips a combo whose selection is index 0, and FillField puts the same text first
            // when values load.
            _cmbEventType.Items.Add("Any type");

            _cmbZone1.Items.Add("Any zone");
            _cmbZone2.Items.Add("Any zone");

            _cmbObject.Items.Add("Any object");

            _cmbObjectType.Items.Add("Any type");

            // Fills the camera combo from the shared list, which another instance may already have
            // filled.
            this.UpdateCameraList();
        }

        void _cmbAlarmed_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _dirty = true;
        }

        public delegate void AddSystemClickHandler();
        /// <summary>
        /// Private backing event behind AddSystemClicked's explicit add and remove accessors.
        /// </summary>
        private event AddSystemClickHandler _addSystemClick;

        public event AddSystemClickHandler AddSystemClicked
        {
            add { _addSystemClick += value; }
            remove { _addSystemClick -= value; }
        }

        /// <summary>
        /// Raises AddSystemClicked only when at least one handler is attached.
        /// </summary>
        private void AddSystem_Click(object sender, RoutedEventArgs e)
        {
            if (_addSystemClick != null)
            {
                _addSystemClick();
            }
        }

        /// <summary>
        /// Rebuilds the camera combo with the "any camera" entry at index 0 followed by the cameras
        /// in list order, then resets the selection to index 0, so any previously chosen camera is
        /// dropped.
        /// </summary>
        private void UpdateCameraList()
        {
            _cmbCamera.Items.Clear();
            _cmbCamera.Items.Add(Properties.Resources.ANY_CAMERA);
            foreach (Camera camera in _cameras)
            {
                _cmbCamera.Items.Add(camera);
            }
            _cmbCamera.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates the list of cameras to select from.
        /// </summary>
        public void UpdateCameraList(SortedList<Camera, object> cameras)
        {
            // Copies the keys in the SortedList's order, which comes from Camera.CompareTo, so the
            // combo shows cameras sorted by name, then recorder, then system.
            _cameras = new List<Camera>();
            foreach (Camera camera in cameras.Keys)
            {
                _cameras.Add(camera);
            }
            this.UpdateCameraList();
        }

        /// <summary>
        /// Selects the specified camera, if it exists in the system dropdown.
        /// </summary>
        public void SelectCamera(string xml)
        {
            if (_cameras == null)
            {
                return;
            }
            Camera camera = null;
            // A camera matches when its GetXml specifier string equals the given one exactly; with
            // no match the current selection stays as it was.
            foreach(var c in _cameras)
            {
                if (c.GetXml().Equals(xml))
                {
                    camera = c;
                    break;
                }
            }
            if (camera != null)
            {
                _cmbCamera.SelectedItem = camera;
            }
        }

        /// <summary>
        /// Write-only; false collapses and disables the first grid row, and true restores the
        /// height captured in the constructor.
        /// </summary>
        public bool ShowDate
        {
            set
            {
                if (value)
                {
                    _container.RowDefinitions[0].IsEnabled = true;
                    _container.RowDefinitions[0].Height = _dateSize;
                }
                else
                {
                    _container.RowDefinitions[0].IsEnabled = false;
                    _container.RowDefinitions[0].Height = new GridLength(0);
                }
            }
        }

        /// <summary>
        /// Host and device type are used only when DataChannel is null, both for field values and
        /// for CreateEmptyEquation.
        /// </summary>
        public void SetDeviceType(ITDHost host, DeviceType deviceType)
        {
            _tdServer = host;
            _deviceType = deviceType;
            this.PopulateFields();
        }

        public IDataChannel DataChannel
        {
            get
            {
                return _channel;
            }
            set
            {
                // Assigning the same instance again does nothing; any different value, null
                // included, restarts the field value load.
                if (!object.ReferenceEquals(this.DataChannel, value))
                {
                    _channel = value;
                    this.PopulateFields();
                }
            }
        }

        /// <summary>
        /// The getter rebuilds only when dirty or when nothing is cached, so two reads with no edit
        /// between them return the same instance. The setter caches the given equation as is and
        /// fills the controls from it.
        /// </summary>
        public Equation Equation
        {
            get
            {
                if (_dirty || _equation == null)
                {
                    _equation = this.GetCurrentEquation();
                    _dirty = false;
                }
                return _equation;
            }
            set
            {
                _equation = value;
                this.SetCurrentEquation(value);
                _dirty = false;
            }
        }

        /// <summary>
        /// A null date leaves that end of the range open; the background load then uses the current
        /// time in its place.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return _txtStartDate.Value;
            }
            set
            {
                _txtStartDate.Value = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return _txtEndDate.Value;
            }
            set
            {
                _txtEndDate.Value = value;
            }
        }

        /// <summary>
        /// Text that is empty or not an integer reads as null, which GetCurrentEquation treats as
        /// no severity filter.
        /// </summary>
        private int? MinSeverity
        {
            get
            {
                int minValue;
                if (Int32.TryParse(_txtMinSeverity.Text, out minValue))
                {
                    // While Between shows the max box, reading the minimum clamps it to the maximum
                    // and rewrites the text box, so this getter has a visible side effect.
                    if (MaxSeverity != null && minValue > MaxSeverity && _txtMaxSeverity.Visibility == Visibility.Visible)
                    {
                        // For example, min "8" and max "5" with Between showing returns 5 and
                        // rewrites the min box to "5".
                        minValue = (int)MaxSeverity;
                        _txtMinSeverity.Text = minValue.ToString();
                    }
                    return minValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Null clears the box, which then reads back as null.
                    _txtMinSeverity.Text = value.ToString();
                }
                else
                {
                    _txtMinSeverity.Text = string.Empty;
                }
            }
        }

        private int? MaxSeverity
        {
            // Parsed whether or not the max box is visible, so a hidden maximum still reads as a
            // number.
            get 
            {
                int maxValue;
                if (Int32.TryParse(_txtMaxSeverity.Text, out maxValue))
                {
                    return maxValue;
                }
                else
                {
                    return null;
                }
            }
            set 
            {
                if (value != null)
                {
                    _txtMaxSeverity.Text = value.ToString();
                }
                else
                {
                    _txtMaxSeverity.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The getter returns the selected entry's flag. The setter selects the first entry whose
        /// flag equals the value, with null matching "don't care"; if no entry matches, the
        /// selection is left alone.
        /// </summary>
        private bool? Alarmed
        {
            get
            {
                return (_cmbAlarmed.SelectedItem as AlarmedItem)._alarmed;
            }
            set
            {
                for (int i = 0; i < _cmbAlarmed.Items.Count; i++)
                {
                    if ((_cmbAlarmed.Items[i] as AlarmedItem)._alarmed == value)
                    {
                        _cmbAlarmed.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Used when no data channel is set: an OR root with no operands, plus one property
        /// condition per field of the device type.
        /// </summary>
        public Equation CreateEmptyEquation()
        {
            Equation eqn = new Equation("Created by ActiveAlertSearchSetupPage");
            eqn.RootCondition = new LogicalCondition(LogicalOperator.Or);
            this.SetEquationProperties(eqn);
            return eqn;
        }

        /// <summary>
        /// Turns each device type field into a typed property, one condition per field in field
        /// order, and replaces the equation's property conditions. For example, a Number field
        /// becomes decimal, an Integer field becomes int, and any unlisted type becomes string.
        /// With no device type, the equation is left as it was.
        /// </summary>
        public void SetEquationProperties(Equation equation)
        {
            if (equation == null)
            {
                return;
            }
            if (_deviceType == null)
            {
                return;
            }
            // Create all the properties for this device type.
            List<PropertyCondition> conditions = new List<PropertyCondition>(_deviceType.Fields.Length);
            Property p;
            foreach (Field f in _deviceType.Fields)
            {
                switch (f.Type)
                {
                    case FieldType.Number:
                        p = new Property(f.Name, typeof(decimal));
                        break;
                    case FieldType.DateTime:
                        p = new Property(f.Name, typeof(DateTime));
                        break;
                    case FieldType.Float:
                        p = new Property(f.Name, typeof(float));
                        break;
                    case FieldType.Integer:
                        p = new Property(f.Name, typeof(int));
                        break;
                    default:
                        p = new Property(f.Name, typeof(string));
                        break;
                }
                conditions.Add(new PropertyCondition(p));
            }
            equation.PropertyConditions = conditions.ToArray();
        }

        /// <summary>
        /// Starts from a fresh empty equation from the channel, or from the device type when there
        /// is no channel. It then ANDs one condition per active filter, each pairing a property
        /// condition with a leaf value. For example, Zone1 set to "3" and severity "&gt;" 5 gives
        /// AND(Equal(Zone1, "3"), GreaterThan(Severity, 5)).
        /// </summary>
        private Equation GetCurrentEquation()
        {
            Equation eqn = null;
            IDataChannel channel = this.DataChannel;
            if (channel != null)
            {
                eqn = channel.ChannelType.CreateEmptyEquation();
            }
            else
            {
                eqn = this.CreateEmptyEquation();
            }
            if (eqn != null)
            {
                // Every filter is joined under this AND; with no active filters the root is an
                // empty AND.
                LogicalCondition andCondition = new LogicalCondition(LogicalOperator.And);
                LogicalCondition fieldConditions = null;
                ComboBox cb;
                IDataField dataField;
                Field field;
                string name;

                // First we add all the freetext fields.
                foreach (UIElement child in _container.Children)
                {
                    cb = child as ComboBox;

                    // Index 0 (the "any" entry) and -1 are both skipped. The camera, alarmed and
                    // severity combos are left out here because each is handled on its own below.
                    if (cb != null && cb.SelectedIndex > 0 && cb != _cmbCamera && cb != _cmbAlarmed && cb != _cmbSeverityOperation)
                    {
                        dataField = cb.Tag as IDataField;
                        field = cb.Tag as Field;

                        // The Tag holds a field only after BindValues has run for that combo, so a
                        // combo whose values have not yet loaded adds nothing.
                        if (dataField != null || field != null)
                        {
                            name = dataField == null ? field.Name : dataField.Name;
                            // If no property condition has this name, the Equal condition is still
                            // added, but with no operands.
                            fieldConditions = new LogicalCondition(LogicalOperator.Equal);
                            foreach (PropertyCondition prop in eqn.PropertyConditions)
                            {
                                if (string.Compare(prop.Property.Name, name) == 0)
                                {
                                    fieldConditions.Operands.Add(prop);
                                    // The value is the combo's displayed text, so typed and listed
                                    // values alike are compared as strings.
                                    fieldConditions.Operands.Add(new LeafCondition(cb.Text));
                                    break;
                                }
                            }
                            andCondition.Operands.Add(fieldConditions);
                        }
                    }
                }

                // Now handle severity separately.
                PropertyCondition severityProperty = null;
                foreach (PropertyCondition prop in eqn.PropertyConditions)
                {
                    if (string.Compare(prop.Property.Name, SEVERITY_FIELD) == 0)
                    {
                        severityProperty = prop;
                        break;
                    }
                }
                // Without a Severity property in the equation, no severity filter is added.
                if (severityProperty != null)
                {
                    int? min = this.MinSeverity;
                    int? max = this.MaxSeverity;
                    // An empty or non-numeric min box means no severity filter, whatever operator
                    // is chosen.
                    if (min != null)
                    {
                        Operator op = _cmbSeverityOperation.SelectedItem as Operator;
                        // Between has no operator and is recognised by its display text. Min 2 and
                        // max 7, for example, give Severity >= 2 and Severity <= 7.
                        if (op._name.Equals(Properties.Resources.FILTER_Between))
                        {
                            if (max == null)
                            {
                                return null; //How did we get here?
                            }
                            else
                            {
                                fieldConditions = new LogicalCondition(LogicalOperator.GreaterThanOrEqual);
                                fieldConditions.Operands.Add(severityProperty);
                                // MinSeverity is read again here, so the clamp against the maximum
                                // applies to the value stored.
                                fieldConditions.Operands.Add(new LeafCondition(MinSeverity));
                                andCondition.Operands.Add(fieldConditions);
                                fieldConditions = new LogicalCondition(LogicalOperator.LessThanOrEqual);
                                fieldConditions.Operands.Add(severityProperty);
                                fieldConditions.Operands.Add(new LeafCondition(MaxSeverity));
                                andCondition.Operands.Add(fieldConditions);
                            }
                        }
                        else if (op._op != null)
                        {
                            fieldConditions = new LogicalCondition((LogicalOperator)op._op);
                            fieldConditions.Operands.Add(severityProperty);
                            fieldConditions.Operands.Add(new LeafCondition(MinSeverity));
                            andCondition.Operands.Add(fieldConditions);
                        }
                    }
                }

                eqn.RootCondition = andCondition;

                // We also add one last one for cameras - this is treated specially since each system probably has its
                // own implementation of a camera.

                PropertyCondition cameraProperty = null;
                // The camera and alarmed conditions below go into the same AND that is already the
                // root.
                foreach (PropertyCondition prop in eqn.PropertyConditions)
                {
                    if (string.Compare(prop.Property.Name, CAMERA_FIELD) == 0)
                    {
                        cameraProperty = prop;
                        break;
                    }
                }

                // Index 0 is the "any camera" entry; a chosen camera is compared through its
                // specifier string, the form SelectCamera matches on.
                if (cameraProperty != null && _cmbCamera.SelectedIndex > 0)
                {
                    Camera camera = _cmbCamera.SelectedItem as Camera;
                    if (camera != null)
                    {
                        fieldConditions = new LogicalCondition(LogicalOperator.Equal);

                        fieldConditions.Operands.Add(cameraProperty);
                        fieldConditions.Operands.Add(new LeafCondition(camera.GetXml()));
                        andCondition.Operands.Add(fieldConditions);
                    }                   
                }
                eqn.RootCondition = andCondition;

                // And we again, for alarmed.
                PropertyCondition alarmedProperty = null;
                foreach (PropertyCondition prop in eqn.PropertyConditions)
                {
                    if (string.Compare(prop.Property.Name, ALARMED_FIELD) == 0)
                    {
                        alarmedProperty = prop;
                        break;
                    }
                }

                if (alarmedProperty != null)
                {
                    bool? alarmedFlag = this.Alarmed;
                    if (alarmedFlag != null)
                    {
                        fieldConditions = new LogicalCondition(LogicalOperator.Equal);

                        fieldConditions.Operands.Add(alarmedProperty);
                        // The flag is stored as 1 for true and 0 for false, which
                        // SetCurrentEquation reads back by parsing the integer.
                        fieldConditions.Operands.Add(new LeafCondition(Alarmed == true ? 1 : 0));
                        andCondition.Operands.Add(fieldConditions);
                    }
                }
            }
            return eqn;
        }

        /// <summary>
        /// A combo with no items just takes the text. Otherwise the value is selected as an item,
        /// and if it is not in the list it is shown as text, so a value missing from the loaded
        /// list still appears. A null combo or value is ignored.
        /// </summary>
        private void SetValue(ComboBox cb, object value)
        {
            if (cb != null && value != null)
            {
                if (cb.Items.Count == 0)
                {
                    cb.Text = value.ToString();
                }
                else
                {
                    cb.SelectedItem = value;
                    if (cb.SelectedIndex == -1)
                    {
                        cb.Text = value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills controls from the AND's operands without resetting them first, so a filter absent
        /// from the equation keeps its current value. Equal conditions are routed by property name;
        /// other operators are read only for severity. A null equation, or one with no AND found,
        /// leaves the controls unchanged.
        /// </summary>
        private void SetCurrentEquation(Equation eqn)
        {
            if (eqn != null)
            {
                ICondition root = null;
                // This doesn't fit the general mold, so we accept only the root condition
                // being an AND, OR an And within the Or.
                if (eqn.RootCondition.Operator == LogicalOperator.And)
                {
                    root = eqn.RootCondition;
                }
                else
                {
                    foreach (ICondition c in eqn.RootCondition.Operands)
                    {
                        if (c.Operator == LogicalOperator.And)
                        {
                            root = c;
                            break;
                        }
                    }
                }
                if (root != null)
                {
                    // Records a severity >= so that a later <= is read as Between; this depends on
                    // >= coming before <=, the order GetCurrentEquation writes them in.
                    bool startSet = false;
                    foreach (ICondition c in root.Operands)
                    {
                        string fieldName = null;
                        object fieldValue = null;
                        if (c.Operator == LogicalOperator.Equal)
                        {
                            // Keeps the last property name and the last leaf value among the
                            // operands; for conditions built by GetCurrentEquation these are the
                            // single pair.
                            foreach (ICondition o  in c.Operands)
                            {
                                if (o is PropertyCondition)
                                {
                                    PropertyCondition pc = o as PropertyCondition;
                                    fieldName = pc.Property.Name;
                                }
                                else if (o is LeafCondition)
                                {
                                    LeafCondition lc = o as LeafCondition;
                                    fieldValue = lc.Object;
                                }
                            }
                            switch (fieldName)
                            {
                                case "EventType":
                                    this.SetValue(_cmbEventType, fieldValue);
                                    break;
                                case CAMERA_FIELD:
                                    // Selects the camera whose specifier string equals the stored
                                    // value, from the shared camera list.
                                    this.SelectCamera(fieldValue as string);
                                    break;
                                case "Zone1":
                                    this.SetValue(_cmbZone1, fieldValue);
                                    break;
                                case "Zone2":
                                    this.SetValue(_cmbZone2, fieldValue);
                                    break;
                                case "ObjectID":
                                    this.SetValue(_cmbObject, fieldValue);
                                    break;
                                case "ObjectType":
                                    this.SetValue(_cmbObjectType, fieldValue);
                                    break;
                                case ALARMED_FIELD:
                                    int alarm;
                                    if (fieldValue != null && int.TryParse(fieldValue.ToString(), out alarm))
                                    {
                                        // 1 reads as true and any other integer as false; a value
                                        // that is not an integer leaves the combo unchanged.
                                        this.Alarmed = (alarm == 1);
                                    }
                                    break;
                                case SEVERITY_FIELD:
                                    int min;
                                    if (fieldValue != null && int.TryParse(fieldValue.ToString(), out min))
                                    {
                                        // Only the min box is filled here; the operator entry is
                                        // chosen in the loop at the end of this iteration.
                                        _txtMinSeverity.Text = fieldValue.ToString();
                                    }                                    
                                    break;
                                default:
                                    break; //not supported
                            }
                        }
                        else
                        {
                            foreach (ICondition o in c.Operands)
                            {
                                if (o is PropertyCondition)
                                {
                                    PropertyCondition pc = o as PropertyCondition;
                                    fieldName = pc.Property.Name;
                                }
                                else if (o is LeafCondition)
                                {
                                    LeafCondition lc = o as LeafCondition;
                                    fieldValue = lc.Object;
                                }
                            }
                            if (string.Compare(SEVERITY_FIELD, fieldName) == 0)
                            {
                                if (c.Operator == LogicalOperator.GreaterThanOrEqual)
                                {
                                    startSet = true;
                                }
                                else if (c.Operator == LogicalOperator.LessThanOrEqual && startSet)
                                {
                                    // Index 1 is Between. The handler is called directly to show
                                    // the max box, and continue skips the operator loop below,
                                    // which would otherwise switch the selection to the "<="
                                    // entry.
                                    _cmbSeverityOperation.SelectedIndex = 1;
                                    int max;
                                    if (Int32.TryParse(fieldValue.ToString(), out max))
                                    {
                                        _txtMaxSeverity.Text = fieldValue.ToString();
                                    }
                                    this.SeverityOp_SelectionChanged(null, null);
                                    continue;
                                }

                                // A lone comparison, or the >= half of a Between, puts its value
                                // in the min box.
                                if (fieldValue != null && _txtMinSeverity != null)
                                {
                                    int min;
                                    if (Int32.TryParse(fieldValue.ToString(), out min))
                                    {
                                        _txtMinSeverity.Text = fieldValue.ToString();
                                    }
                                }
                            }
                        }

                        // Picks the operator entry for this severity condition; for the >= half of
                        // a Between this is replaced when the <= half selects Between.
                        if (string.Compare(SEVERITY_FIELD, fieldName) == 0)
                        {
                            for (int i = 0; i < _cmbSeverityOperation.Items.Count; i++)
                            {
                                Operator op = _cmbSeverityOperation.Items[i] as Operator;
                                if (op != null && c.Operator == op._op as Equations.Operator)
                                {
                                    _cmbSeverityOperation.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Reading an equation into the controls is not an edit, so the dirty flag set by
            // selection events along the way is cleared.
            _dirty = false;
        }

        /// <summary>
        /// Between shows the "and" label and the max box and fills empty boxes with defaults; any
        /// other choice hides them but keeps their text. Hidden, unlike Collapsed, keeps their
        /// layout space.
        /// </summary>
        private void SeverityOp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Operator op = _cmbSeverityOperation.SelectedItem as Operator;
            if (op != null)
            {
                if (op._op == null && op._name == Properties.Resources.FILTER_Between)
                {
                    _lblAnd.Visibility = Visibility.Visible;
                    _txtMaxSeverity.Visibility = Visibility.Visible;
                    if (MaxSeverity == null)
                    {
                        MaxSeverity = 10;
                    }
                    if (MinSeverity == null)
                    {
                        // Max is filled before min is read, so the min getter clamps against the
                        // new maximum; for example, min 15 with an empty max gives max 10, and min
                        // is then rewritten to 10.
                        MinSeverity = 0;
                    }
                }
                else
                {
                    _lblAnd.Visibility = Visibility.Hidden;
                    _txtMaxSeverity.Visibility = Visibility.Hidden;
                }
            }
            // Dirty only when the chosen entry actually changes by reference, including when
            // SetCurrentEquation calls this directly with null arguments.
            if (_current != op)
            {
                _current = op;
                _dirty = true;
            }
        }

        /// <summary>
        /// Index -1 means the user typed text that is not in the list. Valid text is appended and
        /// selected, so its index is above 0 and it counts in GetCurrentEquation. For example,
        /// "12a" typed in Zone1 turns the border red, while "12" is added and selected.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _dirty = true;
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                if (cb.SelectedIndex == -1)
                {
                    // Validate input.  Do not accept invalid input to obj or the two zones.
                    if (cb == _cmbObject || cb == _cmbZone1 || cb == _cmbZone2)
                    {
                        int testNum;
                        if (!Int32.TryParse(cb.Text, out testNum))
                        {
                            cb.BorderBrush = Brushes.Red;
                            cb.ToolTip = Properties.Resources.ERROR_NumericValuesOnly;
                            return;
                        }
                    }

                    // We add what's written into the box.
                    if (cb.ItemsSource != null)
                    {
                        // Once ItemsSource is set, WPF does not allow editing Items directly, so
                        // the text goes into the bound list instead.
                        System.Collections.IList itemSource = (cb.ItemsSource as System.Collections.IList);
                        itemSource.Add(cb.Text);

                    }
                    else
                    {
                        cb.Items.Add(cb.Text);
                    }

                    // Selects the entry just added, which sits at the end.
                    cb.SelectedIndex = cb.Items.Count - 1;
                }

                // A number or a listed value clears the error shown for invalid text.
                cb.ClearValue(Control.BorderBrushProperty);
                cb.ClearValue(FrameworkElement.ToolTipProperty);
            }
        }

        private void Control_ValueChanged(object sender, RoutedEventArgs e)
        {
            _dirty = true;
        }

        /// <summary>
        /// The loaded values depend on the dates, so the lists are marked stale as well; the reload
        /// waits for DateRange_FocusChange.
        /// </summary>
        private void DateRange_ValueChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            _dirty = true;
            _fieldsDirty = true;
        }

        private void DateRange_FocusChange(object sender, EventArgs e)
        {
            if (_fieldsDirty)
            {
                this.PopulateFields();
            }
        }

        /// <summary>
        /// Handlers are detached first, so a worker still running no longer reaches
        /// PopulateFields_WorkCompleted. A running DoWork stops only at its next
        /// CancellationPending check, after the field in hand, so one more combo may still be
        /// filled.
        /// </summary>
        public void CancelFieldPopulation()
        {
            // Same monitor as PopulateFields, which calls this while holding it; monitors are
            // re-entrant, so this does not block.
            lock (this)
            {
                BackgroundWorker bw = _worker;
                if (bw != null)
                {
                    bw.DoWork -= new DoWorkEventHandler(this.PopulateFields_BackgroundThreadProc);
                    bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.PopulateFields_WorkCompleted);
                    if (bw.IsBusy)
                    {
                        bw.CancelAsync();
                    }
                }
                _worker = null;
            }
        }

        private void PopulateFields()
        {
            lock (this)
            {
                // A running load is cancelled without waiting for it, and a new one starts at once
                // with the current sources and dates.
                this.CancelFieldPopulation();
                _worker = new BackgroundWorker();
                _worker.WorkerSupportsCancellation = true;
                _worker.WorkerReportsProgress = false;
                _worker.DoWork += new DoWorkEventHandler(this.PopulateFields_BackgroundThreadProc);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.PopulateFields_WorkCompleted);
                // The channel, host, device type and dates are captured now, so later changes do
                // not affect this load.
                object[] arg = new object[] { this.DataChannel, _tdServer, _deviceType, this.StartDate, this.EndDate };
                _worker.RunWorkerAsync(arg);
                _fieldsDirty = false;
            }
        }

        /// <summary>
        /// Only the five listed field names map to a combo, and any other name is ignored. Values
        /// are sorted and kept as they come, duplicates included, behind the placeholder; for
        /// example, Zone1 values {5, 2, 9} become ["Any zone", 2, 5, 9]. The callback runs
        /// synchronously on the UI thread, and an exception from sorting or the invoke leaves the
        /// combo as it was.
        /// </summary>
        private void FillField(DispatcherOperationCallback callback, object info, string name, Array values)
        {
            string any = string.Empty;
            ComboBox cb = null;
            switch (name)
            {
                case "EventType":
                    cb = _cmbEventType;
                    any = "Any type";
                    break;
                case "Zone1":
                    cb = _cmbZone1;
                    any = "Any zone";
                    break;
                case "Zone2":
                    cb = _cmbZone2;
                    any = "Any zone";
                    break;
                case "ObjectID":
                    cb = _cmbObject;
                    any = "Any object";
                    break;
                case "ObjectType":
                    cb = _cmbObjectType;
                    any = "Any type";
                    break;
            }

            if (cb != null)
            {
                try
                {
                    // Would much rather a sorted list than having to do a full sort myself, but
                    // this is easier to code in litle time.
                    List<object> vals = new List<object>(values.Length);
                    foreach (object o in values)
                    {
                        vals.Add(o);
                    }
                    vals.Sort();
                    ArrayList uniqueValues = new ArrayList(vals.Count + 1);
                    uniqueValues.Add(any);
                    uniqueValues.AddRange(vals);
                    cb.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.DataBind, callback, new object[] { info, cb, uniqueValues });
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and needs exactly five arguments; a null date becomes the
        /// current time. Cancellation is checked after each field, so a cancelled load stops
        /// between fields and never in the middle of one.
        /// </summary>
        private void PopulateFields_BackgroundThreadProc(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            object[] arg = e.Argument as object[];
            if (arg != null && arg.Length == 5)
            {
                IDataChannel channel = arg[0] as IDataChannel;
                ITDHost server = arg[1] as ITDHost;
                DeviceType deviceType = arg[2] as DeviceType;
                DateTime start = DateTime.Now;
                DateTime end = DateTime.Now;
                if (arg[3] != null)
                {
                    start = (DateTime)arg[3];
                }
                if (arg[4] != null)
                {
                    end = (DateTime)arg[4];
                }
                DispatcherOperationCallback callback = BindValues;
                if (channel != null)
                {
                    // With a channel, each channel field's values are read for the start-to-end
                    // range.
                    foreach (IDataField f in channel.ChannelType.Fields)
                    {
                        this.FillField(callback, f, f.Name, f.GetValues(channel, start, end, 30));

                        if (bw.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                      
                    }
                }
                else
                {
                    // Without a channel, values come from the host by field id, so this path needs
                    // both the device type and host from SetDeviceType.
                    foreach (Field f in deviceType.Fields)
                    {
                        this.FillField(callback, f, f.Name, server.GetFieldValuesRecent(f.Id, 30));

                        if (bw.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called on the UI thread through Dispatcher.Invoke with the field, the combo and the
        /// value list built by FillField.
        /// </summary>
        private object BindValues(object args)
        {
            // Set up.
            object[] arg = args as object[];
            if (arg != null && arg.Length == 3)
            {
                object info = arg[0];
                ComboBox cb = arg[1] as ComboBox;
                System.Collections.IList vals = arg[2] as System.Collections.IList;
                if (cb != null && vals != null)
                {
                    // Items must be cleared before the first ItemsSource is set, because WPF throws
                    // when both are used; once bound, the new ItemsSource replaces the old one.
                    if (cb.ItemsSource == null)
                    {
                        cb.Items.Clear();
                    }
                    // The Tag holds the field so GetCurrentEquation can find its property name.
                    cb.Tag = info;
                    string oldText = cb.Text;
                    cb.ItemsSource = vals;
                    // Index 0 is the placeholder, and the text read before rebinding is then
                    // written back so the user's entry is shown after the reload.
                    cb.SelectedIndex = 0;

                    cb.Text = oldText;
                }
            }
            return null;
        }

        private void PopulateFields_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The finished worker is detached and released.
            this.CancelFieldPopulation();
        }

        /// <summary>
        /// Identifies a camera by its system and recorder network ids, port and stream number,
        /// which GetXml turns into the equation's camera specifier; the names serve display and
        /// sorting. The parameterless constructor leaves every field null or zero.
        /// </summary>
        public class Camera : IComparable<Camera>
        {
            private string _name;
            private int _number;
            private string _systemName;
            private string _systemDNS;
            private string _recorderName;
            private string _recorderDNS;
            private int _port;

            public string Name { get { return _name; } }
            public int Number { get { return _number; } }
            public string SystemName { get { return _systemName; } }
            public string SystemDNS { get { return _systemDNS; } }            
            public string RecorderName { get { return _recorderName; } }
            public string RecorderDNS { get { return _recorderDNS; } }
            public int Port { get { return _port; } }

            public Camera()
            {
            }

            public Camera(LinkedSource system, LinkedSource recorder, LinkedStream stream)
            {
                _name = stream.Name;
                _number = stream.Number;
                _systemName = system.Name;
                _systemDNS = system.NetworkId;
                _port = recorder.Port;
                _recorderName = recorder.Name;
                _recorderDNS = recorder.NetworkId;
            }

            public override string ToString()
            {
                // Display text in the combo, such as "Cam 3 on Rec A in system North:8000".
                return string.Format("{0} on {1} in system {2}:{3}", Name, RecorderName, SystemName, Port);
            }

            /// <summary>
            /// Returns the appropriate string representation of this camera specifier.  This
            /// string should be accepted as a valid camera specifier in an Equation
            /// </summary>
            public string GetXml()
            {
                Integral.Client.Sources.CameraSpecifier specifier = new Integral.Client.Sources.CameraSpecifier(SystemDNS, RecorderDNS, Port, Number);
                return specifier.ToString();
            }

            /// <summary>
            /// Orders by name, then recorder name, then system name; port and number are not
            /// compared, so two cameras sharing all three names compare equal and a SortedList
            /// keyed on Camera treats them as the same key.
            /// </summary>
            public int CompareTo(Camera other) 
            {
                int result;

                if ((result = this.Name.CompareTo(other.Name)) == 0) 
                {
                    if ((result = this.RecorderName.CompareTo(other.RecorderName)) == 0) 
                    {
                        result = this.SystemName.CompareTo(other.SystemName);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// A severity combo entry pairing an optional boxed LogicalOperator with its label; the
        /// blank entry and Between have a null operator.
        /// </summary>
        private class Operator
        {
            public object _op;
            public string _name;

            public Operator(object op, string name) 
            {
                _op = op;
                _name = name;
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// An alarmed combo entry; a null flag means the alarmed state is not filtered.
        /// </summary>
        private class AlarmedItem
        {
            public string _name;
            public bool? _alarmed;

            public AlarmedItem(string name, bool? alarmed)
            {
                _name = name;
                _alarmed = alarmed;
            }

            public override string ToString()
            {
                return _name;
            }
        }
    }
}
