using System;
using System.Collections.Generic;
using Integral.Equations;

namespace Integral.Client.Sources
{
    /// <summary>
    /// A source of data, handed in by the program that hosts the controls.
    /// </summary>
    public interface IDataChannel
    {
        IDataChannelType ChannelType { get; }
    }

    public interface IDataChannelType
    {
        IEnumerable<IDataField> Fields { get; }

        Equation CreateEmptyEquation();
    }

    public interface IDataField
    {
        string Name { get; }

        /// <summary>
        /// Returns at most max values of this field that the channel holds between start and end.
        /// </summary>
        Array GetValues(IDataChannel channel, DateTime start, DateTime end, int max);
    }
}
