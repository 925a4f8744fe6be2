/*
 * Declares the empty device wrapper that implements ICsDevWrapper.
 */
using ConfigurationEditor.Application.Contracts;

namespace ConfigurationEditor.Infrastructure;

public class CsDevWrapper : ICsDevWrapper
{
}
