using TeldeLia.Models;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
namespace TeldeLia.Models
{
    /// <summary>
    /// A bindable version of <see cref="TeldeLia.Models.LLMModel"/>
    /// </summary>
    [GeneratedCode("ViewModelGenerator_1", "1")]
    public sealed class BindableLLMModel : Bindable<TeldeLia.Models.LLMModel>
    {
        private readonly Bindable<string> _aPI;
        private readonly Bindable<string> _code;
        private readonly Bindable<string> _apiKeySettingKey;
        private readonly Bindable<int> _maxInTokens;
        private readonly Bindable<double> _costPerInToken;
        private readonly Bindable<double> _costPerOutToken;
        /// <inheritdoc />
        public BindableLLMModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<TeldeLia.Models.LLMModel> property)
            : base(property, bindToUI: true)
        {
            _aPI = new Bindable<string>(Property<string>("API", x => x?.API, (x, aPI) => (x ?? CreateDefault()) with{ API = aPI}));
            _code = new Bindable<string>(Property<string>("Code", x => x?.Code, (x, code) => (x ?? CreateDefault()) with{ Code = code}));
            _apiKeySettingKey = new Bindable<string>(Property<string>("ApiKeySettingKey", x => x?.ApiKeySettingKey, (x, apiKeySettingKey) => (x ?? CreateDefault()) with{ ApiKeySettingKey = apiKeySettingKey}));
            _maxInTokens = new Bindable<int>(Property<int>("MaxInTokens", x => x?.MaxInTokens ?? 0, (x, maxInTokens) => (x ?? CreateDefault()) with{ MaxInTokens = maxInTokens}));
            _costPerInToken = new Bindable<double>(Property<double>("CostPerInToken", x => x?.CostPerInToken ?? 0, (x, costPerInToken) => (x ?? CreateDefault()) with{ CostPerInToken = costPerInToken}));
            _costPerOutToken = new Bindable<double>(Property<double>("CostPerOutToken", x => x?.CostPerOutToken ?? 0, (x, costPerOutToken) => (x ?? CreateDefault()) with{ CostPerOutToken = costPerOutToken}));
        }
        private static LLMModel CreateDefault() => new LLMModel(default,default,default,default,default,default);
        /// <see cref="TeldeLia.Models.LLMModel"/>
        public new TeldeLia.Models.LLMModel Value
        {
            get => GetValue();
            set => SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.API"/>
        public string API
        {
            get => _aPI.GetValue();
            set => _aPI.SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.Code"/>
        public string Code
        {
            get => _code.GetValue();
            set => _code.SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.ApiKeySettingKey"/>
        public string ApiKeySettingKey
        {
            get => _apiKeySettingKey.GetValue();
            set => _apiKeySettingKey.SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.MaxInTokens"/>
        public int MaxInTokens
        {
            get => _maxInTokens.GetValue();
            set => _maxInTokens.SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.CostPerInToken"/>
        public double CostPerInToken
        {
            get => _costPerInToken.GetValue();
            set => _costPerInToken.SetValue(value);
        }
        /// <see cref="TeldeLia.Models.LLMModel.CostPerOutToken"/>
        public double CostPerOutToken
        {
            get => _costPerOutToken.GetValue();
            set => _costPerOutToken.SetValue(value);
        }
    }
}
