/*
 * Generic result that carries a Data value on top of the base status fields. From copies the base
 * fields through EngtResult.From and then Data, and CopyFrom builds a fresh instance filled by
 * From without reading the instance it is called on.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engt.Contract
{
    [Serializable]
    [IgnoreType]
    public class EngtResult<TData> : EngtResult, IEngtResult<TData>
    {
        public TData Data { get; set; }

        public void From(EngtResult<TData> engtResult)
        {
            base.From(engtResult);
            Data = engtResult.Data;
        }

        public EngtResult<TData> CopyFrom(EngtResult<TData> engtResult)
        {
            EngtResult<TData> result = new EngtResult<TData>();
            result.From(engtResult);

            return result;
        }
    }
}
