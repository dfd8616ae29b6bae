/*
 * Finds a constructor by argument types rather than exact signature: the first declared
 * constructor, public or not, whose parameter count matches and each of whose parameter types is
 * assignable from the given type.
 */
using System;
using System.Reflection;

namespace Zallevia.Plugin.Contract.Services
{
    public static class TypeExtensions
    {
        public static ConstructorInfo GetConstructor(this Type type, params Type[] parameters)
        {
            foreach (ConstructorInfo constructorInfo in type.GetTypeInfo().DeclaredConstructors)
            {
                var parameterInfos = constructorInfo.GetParameters();
                bool parametersMatch = true;
                // A null parameters array passes this test and skips every type check, so the
                // first declared constructor is returned.
                if (parameterInfos == null || parameters == null || parameters.Length == parameterInfos.Length)
                {
                    for (int index = 0; index < parameterInfos.Length; ++index)
                    {
                        ParameterInfo parameterInfo = parameterInfos[index];
                        // Example: (RemoteFoo, ServiceTypeLibrary) matches ctor(IFoo,
                        // ServiceTypeLibrary) when RemoteFoo implements IFoo.
                        if (parameters != null && !parameterInfo.ParameterType.GetTypeInfo().IsAssignableFrom(parameters[index].GetTypeInfo()))
                        {
                            parametersMatch = false;
                            break;
                        }
                    }
                    if (parametersMatch)
                    {
                        return constructorInfo;
                    }
                }
            }
            return null;
        }
    }
}
