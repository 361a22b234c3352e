/*
 * Holds three string fields, protocol, user and flow, marked for DataContract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Privano.Neo.Gui
{
    [DataContract]
    public class AfpTreeData
    {
        [DataMember]
        public String Protocol;
        [DataMember]
        public String User;
        [DataMember]
        public String Flow;
    }
}
