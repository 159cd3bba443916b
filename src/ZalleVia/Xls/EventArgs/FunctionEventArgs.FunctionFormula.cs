/*
 * Adds a read-write FunctionFormula string to the partial event-argument class.
 */
using System;

namespace ZalleVia.Xls.EventArgs
{
    public partial class FunctionEventArgs:System.EventArgs
    {
        /// <summary>
        /// Null until the setter runs; the getter returns whatever was last assigned, null
        /// included.
        /// </summary>
        private string mFunctionFormula;
        public string FunctionFormula
        {
            get
            {return this.mFunctionFormula;}
            set
            {this.mFunctionFormula=value;}
        }
    }
}
