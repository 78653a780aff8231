/*
 * Supplies property-grid type converters that turn a property into a fixed drop-down list, each
 * reading its entries from one attribute type attached to the property. Every converter reports
 * standard values as supported and exclusive, takes the list from that attribute's lists field
 * through context.PropertyDescriptor, and answers true to CanConvertTo for any destination type.
 * The classes differ only in which attribute type they read.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DockSample
{
    /// <summary>
    /// Drop-down whose entries come from a ListIndexPano2 attribute on the edited property; the
    /// property has to carry that attribute for GetStandardValues to find a list.
    /// </summary>
    class MyIndexConverter2 : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true makes the list exclusive, so the grid offers a pick-only drop-down rather
        /// than free text entry.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Both context and its PropertyDescriptor are dereferenced, so this needs a grid context;
        /// the entries are handed back as the attribute's lists collection, in its own order.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListIndexPano2 indexSource = (ListIndexPano2)context.PropertyDescriptor.Attributes[typeof(ListIndexPano2)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        /// <summary>
        /// Answers true for every destination type; the conversion itself is left to the inherited
        /// ConvertTo.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

    }

    /// <summary>
    /// Same drop-down pattern as MyIndexConverter2, with the entries read from a ListAttribute1
    /// attribute instead.
    /// </summary>
    class MyConverter1 : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The ListAttribute1 attribute on the property supplies the list; a property without it
        /// leaves nothing to wrap.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListAttribute1 indexSource = (ListAttribute1)context.PropertyDescriptor.Attributes[typeof(ListAttribute1)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }
    }

    /// <summary>
    /// Drop-down of the project's panoramas, from a ListIndexPano attribute.
    /// </summary>
    class MyIndexConverter : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The entries come from the ListIndexPano attribute attached to the property being edited.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListIndexPano indexSource = (ListIndexPano)context.PropertyDescriptor.Attributes[typeof(ListIndexPano)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }
    }

    /// <summary>
    /// Drop-down of the preset hotspot pictures, from a ListIndexPano3 attribute.
    /// </summary>
    class MyIndexConverter3 : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The entries come from the ListIndexPano3 attribute attached to the property being
        /// edited.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListIndexPano3 indexSource = (ListIndexPano3)context.PropertyDescriptor.Attributes[typeof(ListIndexPano3)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }
    }

    /// <summary>
    /// Drop-down of the hotspot link types, from a ListAttribute2 attribute.
    /// </summary>
    class MyConverter2 : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The entries come from the ListAttribute2 attribute attached to the property being
        /// edited.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListAttribute2 indexSource = (ListAttribute2)context.PropertyDescriptor.Attributes[typeof(ListAttribute2)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }
    }

    /// <summary>
    /// Drop-down of the link open targets, from a ListAttribute3 attribute.
    /// </summary>
    class MyConverter3 : ExpandableObjectConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The entries come from the ListAttribute3 attribute attached to the property being
        /// edited.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //获取该属性描述器附加的特性
            ListAttribute3 indexSource = (ListAttribute3)context.PropertyDescriptor.Attributes[typeof(ListAttribute3)];
            //最终返回的值需要存放在StandardValuesCollection中，所以将索引列表放到该集合中返回
            return new TypeConverter.StandardValuesCollection(indexSource.lists);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }
    }

    /// <summary>
    /// Same drop-down pattern with its members in another order; the entries come from a ListSize
    /// attribute.
    /// </summary>
    internal class MySizeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The descriptor is fetched first, then its ListSize attribute, whose lists field
            // becomes the exclusive drop-down entries.
            PropertyDescriptor propertyDescriptor = context.PropertyDescriptor;
            ListSize attribute = (ListSize) propertyDescriptor.Attributes[typeof (ListSize)];
            return new TypeConverter.StandardValuesCollection(attribute.lists);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    /// <summary>
    /// Drop-down filled from a ListAttribute attached to the property, giving the same supported,
    /// exclusive and convertible answers as the other converters here.
    /// </summary>
    class MyConverter : ExpandableObjectConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {

            return true;

        }



        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {

            return true;

        }



        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)

        {//创建StandardValuesCollection对象，供调用方法填充列表

            ListAttribute attr = (ListAttribute)context.PropertyDescriptor.Attributes[typeof(ListAttribute)];//获得调用方法绑定的特性，由特性提供列表

            return new TypeConverter.StandardValuesCollection(attr.lists);//使用特性中的列表创建StandardValuesCollection对象

        }



        /// <summary>
        /// As in the other converters, every destination type is reported as convertible.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;

        }

    }
}
