/*
 * A named program holding its list of option entries.
 */
using System.Collections.Generic;

namespace PrivoMex.Model
{
    public class ProgramModel
    {
        public string Name { get; set; }
        public List<ProgramOptionModel> OptionsList { get; set; }
    }
}
