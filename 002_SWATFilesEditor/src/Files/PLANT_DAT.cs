/*
 * Presents the plant database through the five-line record layout of CROP_DAT.Crop, so its field
 * names, lines and positions match that class exactly.
 */
using System;
using System.Collections.Generic;

namespace SWATFilesEditor.Files
{
    public class PLANT_DAT : SwatFile
    {
        public PLANT_DAT(string fileName)
            : base(fileName)
        {
        }

        protected override ParameterDictionary CreateParameters()
        {
            return base.CreateParameters();
        }

        public override List<Parameter> CreateMockParameters()
        {
            // Crop 1 is built in mock mode, so the file's size is not checked while names are
            // listed.
            return new List<Parameter>(new CROP_DAT.Crop(1, this, true).Parameters.Values);
        }

        public override Parameter[] GetParameters(ParameterInfo parameterInfo)
        {
            int[] indices;
            try
            {
                indices = ParameterInfo.ParseRange(parameterInfo.Category);
                // An empty list goes to the same prompt as unparsable text, so no Crop is built
                // for an empty request.
                if (indices.Length == 0)
                    throw new FormatException();
            }
            catch (FormatException)
            {
                throw new Exception("Please input the CROP number");
            }
            List<Parameter> parameters = new List<Parameter>();
            foreach (int i in indices)
                parameters.Add(new CROP_DAT.Crop(i, this).Parameters[parameterInfo.Name]);
            return parameters.ToArray();
        }
    }
}
