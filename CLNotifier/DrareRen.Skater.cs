/*
 * An attribute for classes or assemblies that carries one string value.
 */
using System;
namespace DrareRen.Skater
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public class Skater_NET_Obfuscator_11282015114405 : Attribute
    {
        /// <summary>
        /// Because this field is public, usages can set it as a named argument.
        /// </summary>
        public string kp;
    }
}
