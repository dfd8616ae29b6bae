using System.Collections.Generic;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Translated texts of one parameter; bit descriptions are null when the parameter has none.
    /// </summary>
    public class ParameterTranslationItem
    {
        public ParameterTranslationItem(string identifier, string name, string description, string shortName,
            List<ParameterBitDescriptionTranslationItem> bitDescriptions = null)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
            ShortName = shortName;
            BitDescriptions = bitDescriptions;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }
        public string ShortName { get; }
        public List<ParameterBitDescriptionTranslationItem> BitDescriptions { get; }
    }

    public class ParameterBitDescriptionTranslationItem
    {
        public ParameterBitDescriptionTranslationItem(string identifier, string name, string description)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }
    }

    /// <summary>
    /// Translated name and symbol of a physical quantity with the translations of its units.
    /// </summary>
    public class PhysicalQuantityTranslationItem
    {
        public PhysicalQuantityTranslationItem(string identifier, string name, string symbol, List<UnitTranslationItem> unitTranslationItems)
        {
            Identifier = identifier;
            Name = name;
            Symbol = symbol;
            UnitTranslationItems = unitTranslationItems;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Symbol { get; }
        public List<UnitTranslationItem> UnitTranslationItems { get; }
    }

    public class UnitTranslationItem
    {
        public UnitTranslationItem(string identifier, string name, string symbol)
        {
            Identifier = identifier;
            Name = name;
            Symbol = symbol;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Symbol { get; }
    }

    /// <summary>
    /// Translated name and description of a method with its input and output variables.
    /// </summary>
    public class MethodTranslationItem
    {
        public MethodTranslationItem(string identifier, string name, string description,
            List<MethodVarTranslationItem> inputVars, List<MethodVarTranslationItem> outputVars)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
            InputVars = inputVars;
            OutputVars = outputVars;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }
        public List<MethodVarTranslationItem> InputVars { get; }
        public List<MethodVarTranslationItem> OutputVars { get; }
    }

    public class MethodVarTranslationItem
    {
        public MethodVarTranslationItem(string identifier, string name, string description)
        {
            Identifier = identifier;
            Name = name;
            Description = description;
        }

        public string Identifier { get; }
        public string Name { get; }
        public string Description { get; }
    }

    public class ToolGroupTranslationItem
    {
        public ToolGroupTranslationItem(string identifier, string name)
        {
            Identifier = identifier;
            Name = name;
        }

        public string Identifier { get; }
        public string Name { get; }
    }
}
