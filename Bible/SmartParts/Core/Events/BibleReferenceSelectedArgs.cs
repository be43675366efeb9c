/*
 * Event arguments that carry a BibleReference, which handlers can read or replace through the
 * BibleReference property.
 */
using System;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.Events
{
    public class BibleReferenceSelectedArgs : EventArgs 
    {
        private BibleReference reference;
        
        public BibleReferenceSelectedArgs( BibleReference Reference ) 
        {
            reference = Reference;
        }
        public BibleReference BibleReference
        {
            get { return reference; }
            set { reference = value; }
        }
    }
}
