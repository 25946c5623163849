namespace Bratero.EnvisionPlatform.Library.Model.Iot
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Each instance describes one property of some object. GetClassProperties builds a list of
    /// them by reflection.
    /// </summary>
    public class PropertyStructure
    {
        /// <summary>
        /// The parameterless constructor leaves all fields null. GetClassProperties itself never
        /// produces a null name or value; it uses empty strings instead.
        /// </summary>
        public PropertyStructure()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyStructure"/> class.
        /// </summary>
        /// <param name="className">class name.</param>
        /// <param name="propertyType">property type.</param>
        /// <param name="propertyName">property name.</param>
        /// <param name="prettyName">pretty name.</param>
        /// <param name="propertyValue">property value.</param>
        public PropertyStructure(string className, string propertyType, string propertyName, string prettyName, string propertyValue)
        {
            // The value is kept as its ToString text, so the original type survives only as the
            // name held in PropertyType.
            this.ClassName = className;
            this.PropertyType = propertyType;
            this.PropertyName = propertyName;
            this.PrettyName = prettyName;
            this.PropertyValue = propertyValue;
        }

        /// <summary>
        /// Gets or sets the name of the class.
        /// </summary>
        public string ClassName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the type of the property.
        /// </summary>
        public string PropertyType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        public string PropertyName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the pretty.
        /// </summary>
        public string PrettyName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the value of the property.
        /// </summary>
        public string PropertyValue
        {
            get; set;
        }

        /// <summary>
        /// Gets the class properties.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>List of Property Structure with attributenames.</returns>
        /// <exception cref="global::System.Exception">Exception object.</exception>
        public List<PropertyStructure> GetClassProperties(object obj)
        {
            // This call throws NullReferenceException when obj is null, before any property is
            // read.
            Type objectType = obj.GetType();

            List<PropertyStructure> listprop = new List<PropertyStructure>();

            // GetRuntimeProperties also returns inherited properties, so base-class members appear
            // in the list. The filter at the end then removes them by declaring class.
            foreach (PropertyInfo objPropInfo in obj.GetType().GetRuntimeProperties().ToList())
            {
                // Both strings default to empty rather than null. A null property value therefore
                // comes out as "", and so does a property with no Name argument.
                string attributeName = string.Empty;
                string propVal = string.Empty;
                PropertyStructure item;
                try
                {
                    // get property value
                    PropertyInfo propertyInfo = objectType.GetRuntimeProperty(objPropInfo.Name);
                    // An indexer property would throw here, because it is read with no index
                    // arguments.
                    if (propertyInfo.GetValue(obj, null) != null)
                    {
                        // The getter runs a second time here. A getter that gives a different
                        // result on each call could return null now and throw.
                        propVal = propertyInfo.GetValue(obj, null).ToString();
                    }

                    // get attribute name
                    foreach (var customAttribute in objPropInfo.CustomAttributes)
                    {
                        var arguments = customAttribute.NamedArguments;
                        if (arguments != null)
                        {
                            foreach (var argument in arguments)
                            {
                                // Only a named argument called "Name" is read, for example
                                // [Display(Name = "Serial")]. If the name is passed through the
                                // constructor instead, the pretty name stays empty.
                                if (argument.MemberName == "Name")
                                {
                                    // If Name is set to null, TypedValue.Value is null and
                                    // ToString throws.
                                    attributeName = argument.TypedValue.Value.ToString();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This line has no effect; the rethrow below keeps the original stack trace.
                    ex.ToString();
                    throw;
                }

                // ClassName is the declaring type, not the runtime type. That is why inherited
                // properties can be filtered by their base-class name.
                item = new PropertyStructure(objPropInfo.DeclaringType.Name.ToString(), objPropInfo.PropertyType.ToString(), objPropInfo.Name, attributeName, propVal);
                listprop.Add(item);
            }

            // Properties declared on DocumentDbBase are dropped from the result. Properties from
            // any other base class are kept.
            return listprop.Where(e => e.ClassName != "DocumentDbBase").ToList();
        }
    }
}
