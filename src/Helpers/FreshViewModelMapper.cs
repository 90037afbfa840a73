using System;
using FreshMvvm;

namespace bellatia.csa.Helpers
{
    public class FreshViewModelMapper : IFreshPageModelMapper
    {
        public string GetPageTypeName(Type pageModelType)
        {
            // Replaces every "ViewModel" occurrence, namespace included:
            // bellatia.csa.ViewModels.AboutViewModel maps to bellatia.csa.Views.AboutView.
            return pageModelType.AssemblyQualifiedName.Replace("ViewModel", "View");
        }
    }
}
