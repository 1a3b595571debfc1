/*
 * Names two kinds of JSON config: project info and build parameters.
 */
using UnityEngine;

namespace AMConfigsParser
{
    public enum TypeJson { ProjectInfo, BuildParams };
}
