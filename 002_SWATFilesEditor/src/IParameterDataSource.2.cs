/*
 * Exposes the text lines that operations and their parameters read from.
 */
using System;

namespace SWATFilesEditor
{
    public interface IParameterDataSource
    {
        String[] Lines { get; }
    }
}
