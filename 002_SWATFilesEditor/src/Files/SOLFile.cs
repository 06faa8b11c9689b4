/*
 * Describes the fixed layout of one soil-type input file as a table of named parameters, and
 * exposes one text field read straight from the file's lines. CreateParameters takes whatever
 * dictionary the base SwatFile builds and adds entries to it. It first adds single header values,
 * then rows of ten layer values each. It adds two more rows only when TargetSWATVersion is v2012.
 * SoilTexture does not use the parameter table at all; on each access it splits one raw entry of
 * the inherited Lines collection.
 */
using System;

namespace SWATFilesEditor.Files
{
    /// <summary>
    /// Holds no state of its own; everything it uses comes from the base class: the Lines
    /// collection, the TargetSWATVersion property and the base CreateParameters result.
    /// </summary>
    public class SOLFile : SwatFile
    {
        /// <summary>
        /// Passes fileName straight to the base constructor; any loading or checking of the file
        /// happens there, not here.
        /// </summary>
        public SOLFile(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// The v2012 branch reads TargetSWATVersion, so which entries come back depends on that
        /// property's value at the moment this method runs. It has to be settled before the
        /// parameters are built.
        /// </summary>
        protected override ParameterDictionary CreateParameters()
        {
            // Starting from the base result keeps any entries the base class defines; every call
            // below adds to that same dictionary rather than building a new one.
            var parameters = base.CreateParameters();
            // The header entries each take their own row, position and format. In Fortran-style
            // edit notation, "a16" is a 16-character text field, "a1" a single character and
            // "f5.3" a 5-wide number with 3 decimals. No entry in this method uses row number 7.
            parameters.AddNewParameter("SNAM", 2, 13, "a16");
            parameters.AddNewParameter("HYDGRP", 3, 25, "a1");
            parameters.AddNewParameter("SOL_ZMX", 4, 29, "f12.2");
            parameters.AddNewParameter("ANION_EXCL", 5, 52, "f5.3");
            parameters.AddNewParameter("SOL_CRK", 6, 34, "f5.3");
            // Each layered property gets ten entries on one row, indexed (1) to (10). The position
            // argument starts at 28 and steps by 12, which is the width of an "f12.2" field, so
            // entry n sits at 28 + 12*(n-1). For example, SOL_Z(1) is at 28, SOL_Z(4) at 64 and
            // SOL_Z(10) at 136.
            parameters.AddNewParameter("SOL_Z(1)", 8, 28, "f12.2");
            parameters.AddNewParameter("SOL_Z(2)", 8, 40, "f12.2");
            parameters.AddNewParameter("SOL_Z(3)", 8, 52, "f12.2");
            parameters.AddNewParameter("SOL_Z(4)", 8, 64, "f12.2");
            parameters.AddNewParameter("SOL_Z(5)", 8, 76, "f12.2");
            parameters.AddNewParameter("SOL_Z(6)", 8, 88, "f12.2");
            parameters.AddNewParameter("SOL_Z(7)", 8, 100, "f12.2");
            parameters.AddNewParameter("SOL_Z(8)", 8, 112, "f12.2");
            parameters.AddNewParameter("SOL_Z(9)", 8, 124, "f12.2");
            parameters.AddNewParameter("SOL_Z(10)", 8, 136, "f12.2");
            // Row numbers climb by one per property, from 8 for SOL_Z to 19 for SOL_EC. Every row
            // reuses the same ten positions 28, 40, ..., 136, so a property's row number is the
            // only thing that sets its entries apart.
            parameters.AddNewParameter("SOL_BD(1)", 9, 28, "f12.2");
            parameters.AddNewParameter("SOL_BD(2)", 9, 40, "f12.2");
            parameters.AddNewParameter("SOL_BD(3)", 9, 52, "f12.2");
            parameters.AddNewParameter("SOL_BD(4)", 9, 64, "f12.2");
            parameters.AddNewParameter("SOL_BD(5)", 9, 76, "f12.2");
            parameters.AddNewParameter("SOL_BD(6)", 9, 88, "f12.2");
            parameters.AddNewParameter("SOL_BD(7)", 9, 100, "f12.2");
            parameters.AddNewParameter("SOL_BD(8)", 9, 112, "f12.2");
            parameters.AddNewParameter("SOL_BD(9)", 9, 124, "f12.2");
            parameters.AddNewParameter("SOL_BD(10)", 9, 136, "f12.2");
            parameters.AddNewParameter("SOL_AWC(1)", 10, 28, "f12.2");
            parameters.AddNewParameter("SOL_AWC(2)", 10, 40, "f12.2");
            parameters.AddNewParameter("SOL_AWC(3)", 10, 52, "f12.2");
            parameters.AddNewParameter("SOL_AWC(4)", 10, 64, "f12.2");
            parameters.AddNewParameter("SOL_AWC(5)", 10, 76, "f12.2");
            parameters.AddNewParameter("SOL_AWC(6)", 10, 88, "f12.2");
            parameters.AddNewParameter("SOL_AWC(7)", 10, 100, "f12.2");
            parameters.AddNewParameter("SOL_AWC(8)", 10, 112, "f12.2");
            parameters.AddNewParameter("SOL_AWC(9)", 10, 124, "f12.2");
            parameters.AddNewParameter("SOL_AWC(10)", 10, 136, "f12.2");
            parameters.AddNewParameter("SOL_K(1)", 11, 28, "f12.2");
            parameters.AddNewParameter("SOL_K(2)", 11, 40, "f12.2");
            parameters.AddNewParameter("SOL_K(3)", 11, 52, "f12.2");
            parameters.AddNewParameter("SOL_K(4)", 11, 64, "f12.2");
            parameters.AddNewParameter("SOL_K(5)", 11, 76, "f12.2");
            parameters.AddNewParameter("SOL_K(6)", 11, 88, "f12.2");
            parameters.AddNewParameter("SOL_K(7)", 11, 100, "f12.2");
            parameters.AddNewParameter("SOL_K(8)", 11, 112, "f12.2");
            parameters.AddNewParameter("SOL_K(9)", 11, 124, "f12.2");
            parameters.AddNewParameter("SOL_K(10)", 11, 136, "f12.2");
            // Names must match these exact strings, including the parenthesised index, when a
            // caller looks an entry up; "SOL_CBN(3)", for example, resolves to row 12, position
            // 52.
            parameters.AddNewParameter("SOL_CBN(1)", 12, 28, "f12.2");
            parameters.AddNewParameter("SOL_CBN(2)", 12, 40, "f12.2");
            parameters.AddNewParameter("SOL_CBN(3)", 12, 52, "f12.2");
            parameters.AddNewParameter("SOL_CBN(4)", 12, 64, "f12.2");
            parameters.AddNewParameter("SOL_CBN(5)", 12, 76, "f12.2");
            parameters.AddNewParameter("SOL_CBN(6)", 12, 88, "f12.2");
            parameters.AddNewParameter("SOL_CBN(7)", 12, 100, "f12.2");
            parameters.AddNewParameter("SOL_CBN(8)", 12, 112, "f12.2");
            parameters.AddNewParameter("SOL_CBN(9)", 12, 124, "f12.2");
            parameters.AddNewParameter("SOL_CBN(10)", 12, 136, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(1)", 13, 28, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(2)", 13, 40, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(3)", 13, 52, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(4)", 13, 64, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(5)", 13, 76, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(6)", 13, 88, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(7)", 13, 100, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(8)", 13, 112, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(9)", 13, 124, "f12.2");
            parameters.AddNewParameter("SOL_CLAY(10)", 13, 136, "f12.2");
            parameters.AddNewParameter("SOL_SILT(1)", 14, 28, "f12.2");
            parameters.AddNewParameter("SOL_SILT(2)", 14, 40, "f12.2");
            parameters.AddNewParameter("SOL_SILT(3)", 14, 52, "f12.2");
            parameters.AddNewParameter("SOL_SILT(4)", 14, 64, "f12.2");
            parameters.AddNewParameter("SOL_SILT(5)", 14, 76, "f12.2");
            parameters.AddNewParameter("SOL_SILT(6)", 14, 88, "f12.2");
            parameters.AddNewParameter("SOL_SILT(7)", 14, 100, "f12.2");
            parameters.AddNewParameter("SOL_SILT(8)", 14, 112, "f12.2");
            parameters.AddNewParameter("SOL_SILT(9)", 14, 124, "f12.2");
            parameters.AddNewParameter("SOL_SILT(10)", 14, 136, "f12.2");
            parameters.AddNewParameter("SOL_SAND(1)", 15, 28, "f12.2");
            parameters.AddNewParameter("SOL_SAND(2)", 15, 40, "f12.2");
            parameters.AddNewParameter("SOL_SAND(3)", 15, 52, "f12.2");
            parameters.AddNewParameter("SOL_SAND(4)", 15, 64, "f12.2");
            parameters.AddNewParameter("SOL_SAND(5)", 15, 76, "f12.2");
            parameters.AddNewParameter("SOL_SAND(6)", 15, 88, "f12.2");
            parameters.AddNewParameter("SOL_SAND(7)", 15, 100, "f12.2");
            parameters.AddNewParameter("SOL_SAND(8)", 15, 112, "f12.2");
            parameters.AddNewParameter("SOL_SAND(9)", 15, 124, "f12.2");
            parameters.AddNewParameter("SOL_SAND(10)", 15, 136, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(1)", 16, 28, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(2)", 16, 40, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(3)", 16, 52, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(4)", 16, 64, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(5)", 16, 76, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(6)", 16, 88, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(7)", 16, 100, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(8)", 16, 112, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(9)", 16, 124, "f12.2");
            parameters.AddNewParameter("SOL_ROCK(10)", 16, 136, "f12.2");
            parameters.AddNewParameter("SOL_ALB(1)", 17, 28, "f12.2");
            parameters.AddNewParameter("SOL_ALB(2)", 17, 40, "f12.2");
            parameters.AddNewParameter("SOL_ALB(3)", 17, 52, "f12.2");
            parameters.AddNewParameter("SOL_ALB(4)", 17, 64, "f12.2");
            parameters.AddNewParameter("SOL_ALB(5)", 17, 76, "f12.2");
            parameters.AddNewParameter("SOL_ALB(6)", 17, 88, "f12.2");
            parameters.AddNewParameter("SOL_ALB(7)", 17, 100, "f12.2");
            parameters.AddNewParameter("SOL_ALB(8)", 17, 112, "f12.2");
            parameters.AddNewParameter("SOL_ALB(9)", 17, 124, "f12.2");
            parameters.AddNewParameter("SOL_ALB(10)", 17, 136, "f12.2");
            // USLE_K keeps the same ten-position layout and naming pattern as the SOL_ rows around
            // it, even though its prefix differs.
            parameters.AddNewParameter("USLE_K(1)", 18, 28, "f12.2");
            parameters.AddNewParameter("USLE_K(2)", 18, 40, "f12.2");
            parameters.AddNewParameter("USLE_K(3)", 18, 52, "f12.2");
            parameters.AddNewParameter("USLE_K(4)", 18, 64, "f12.2");
            parameters.AddNewParameter("USLE_K(5)", 18, 76, "f12.2");
            parameters.AddNewParameter("USLE_K(6)", 18, 88, "f12.2");
            parameters.AddNewParameter("USLE_K(7)", 18, 100, "f12.2");
            parameters.AddNewParameter("USLE_K(8)", 18, 112, "f12.2");
            parameters.AddNewParameter("USLE_K(9)", 18, 124, "f12.2");
            parameters.AddNewParameter("USLE_K(10)", 18, 136, "f12.2");
            parameters.AddNewParameter("SOL_EC(1)", 19, 28, "f12.2");
            parameters.AddNewParameter("SOL_EC(2)", 19, 40, "f12.2");
            parameters.AddNewParameter("SOL_EC(3)", 19, 52, "f12.2");
            parameters.AddNewParameter("SOL_EC(4)", 19, 64, "f12.2");
            parameters.AddNewParameter("SOL_EC(5)", 19, 76, "f12.2");
            parameters.AddNewParameter("SOL_EC(6)", 19, 88, "f12.2");
            parameters.AddNewParameter("SOL_EC(7)", 19, 100, "f12.2");
            parameters.AddNewParameter("SOL_EC(8)", 19, 112, "f12.2");
            parameters.AddNewParameter("SOL_EC(9)", 19, 124, "f12.2");
            parameters.AddNewParameter("SOL_EC(10)", 19, 136, "f12.2");
            // Rows 20 and 21 are added only for v2012. For any other TargetSWATVersion value, the
            // dictionary ends with the SOL_EC row, and a lookup of a SOL_PH or SOL_CAL name will
            // not find an entry built here.
            if (TargetSWATVersion == SWATVersion.v2012)
            {
                // Same layout as the rows above: SOL_PH(n) goes on row 20 and SOL_CAL(n) on row
                // 21, each at position 28 + 12*(n-1), so SOL_PH(10) lands at 136.
                parameters.AddNewParameter("SOL_PH(1)", 20, 28, "f12.2");
                parameters.AddNewParameter("SOL_PH(2)", 20, 40, "f12.2");
                parameters.AddNewParameter("SOL_PH(3)", 20, 52, "f12.2");
                parameters.AddNewParameter("SOL_PH(4)", 20, 64, "f12.2");
                parameters.AddNewParameter("SOL_PH(5)", 20, 76, "f12.2");
                parameters.AddNewParameter("SOL_PH(6)", 20, 88, "f12.2");
                parameters.AddNewParameter("SOL_PH(7)", 20, 100, "f12.2");
                parameters.AddNewParameter("SOL_PH(8)", 20, 112, "f12.2");
                parameters.AddNewParameter("SOL_PH(9)", 20, 124, "f12.2");
                parameters.AddNewParameter("SOL_PH(10)", 20, 136, "f12.2");
                parameters.AddNewParameter("SOL_CAL(1)", 21, 28, "f12.2");
                parameters.AddNewParameter("SOL_CAL(2)", 21, 40, "f12.2");
                parameters.AddNewParameter("SOL_CAL(3)", 21, 52, "f12.2");
                parameters.AddNewParameter("SOL_CAL(4)", 21, 64, "f12.2");
                parameters.AddNewParameter("SOL_CAL(5)", 21, 76, "f12.2");
                parameters.AddNewParameter("SOL_CAL(6)", 21, 88, "f12.2");
                parameters.AddNewParameter("SOL_CAL(7)", 21, 100, "f12.2");
                parameters.AddNewParameter("SOL_CAL(8)", 21, 112, "f12.2");
                parameters.AddNewParameter("SOL_CAL(9)", 21, 124, "f12.2");
                parameters.AddNewParameter("SOL_CAL(10)", 21, 136, "f12.2");
            }
            // Returns the same instance the base method produced, now holding 135 added entries,
            // or 155 when the v2012 rows are included.
            return parameters;
        }

        /// <summary>
        /// Read-only and recomputed on every get; nothing is cached, so a change to Lines shows up
        /// on the next read.
        /// </summary>
        public string SoilTexture
        {
            get
            {
                try
                {
                    // Takes element 6 of Lines (the seventh, counting from zero), splits it on ':'
                    // and returns the trimmed second piece. For a made-up entry "abc : def", the
                    // pieces are "abc " and " def", giving "def". With "a:b:c", only "b" comes
                    // back, because text after a second colon falls into a third piece.
                    return Lines[6].Split(':')[1].Trim();
                }
                catch
                {
                    // The bare catch turns any failure into one plain Exception with this fixed
                    // message. Failures include fewer than seven lines, no colon in the entry, or
                    // a null along the way. The original exception's type and details are not
                    // carried over.
                    throw new Exception("Invalid file format");
                }
            }
        }
    }
}
