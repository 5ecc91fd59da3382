/*
 * Uses reflection to check that the COM binding fits together. Each member of the dispatch
 * interface _DSM9010X must have a member on SM9010XClass with the same name, parameters, return
 * type, DispId and PreserveSig. SM9010X must name SM9010XClass as its coclass and share the
 * dispatch GUID. The class's source interface must be the one the event provider uses. An event
 * provider that never connected must dispose cleanly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SM9010XLib;
using Xunit;

public class BindingTests
{
    /// <summary>
    /// Reads the value of the method's DispId attribute; if a method has no such attribute, this
    /// throws and the test fails.
    /// </summary>
    static int DispId(MethodInfo method) => method.GetCustomAttribute<DispIdAttribute>().Value;

    [Fact]
    public void EveryInterfaceMemberIsBoundToTheClassMemberWithTheSameDispIdAndSignature()
    {
        var members = typeof(_DSM9010X).GetMethods();
        // Pins the interface at 65 members, so adding or removing one means updating this count.
        Assert.Equal(65, members.Length);
        foreach (var member in members)
        {
            var parameters = member.GetParameters().Select(p => p.ParameterType).ToArray();
            // Looks up by name and exact parameter types, so an overload with other types does not
            // match; a null result fails with the member's name.
            var bound = typeof(SM9010XClass).GetMethod(member.Name, parameters);
            Assert.True(bound != null, member.Name);
            Assert.Equal(member.ReturnType, bound.ReturnType);
            Assert.Equal(member.GetParameters().Select(p => p.Name), bound.GetParameters().Select(p => p.Name));
            Assert.Equal((member.Name, DispId(member)), (bound.Name, DispId(bound)));
            Assert.True(member.MethodImplementationFlags.HasFlag(MethodImplAttributes.PreserveSig), member.Name);
            Assert.True(bound.MethodImplementationFlags.HasFlag(MethodImplAttributes.PreserveSig), bound.Name);
        }
        // No two interface members may share a dispatch id.
        Assert.Equal(members.Length, members.Select(DispId).Distinct().Count());
        Assert.Equal(-552, DispId(typeof(_DSM9010X).GetMethod("AboutBox")));
    }

    [Fact]
    public void TheCoclassInterfaceCreatesTheClassUnderTheDispatchInterfaceGuid()
    {
        Assert.Equal(typeof(SM9010XClass), typeof(SM9010X).GetCustomAttribute<CoClassAttribute>().CoClass);
        Assert.Equal(typeof(_DSM9010X).GUID, typeof(SM9010X).GUID);
        Assert.Contains(typeof(_DSM9010X), typeof(SM9010X).GetInterfaces());
        Assert.Contains(typeof(_DSM9010XEvents_Event), typeof(SM9010X).GetInterfaces());
    }

    [Fact]
    public void TheClassSourceInterfaceIsTheOneTheEventProviderLooksUp()
    {
        var names = typeof(SM9010XClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value;
        // The attribute's value is a '\0'-separated list of names, and only the first is taken.
        // Passing true makes GetType throw if the name is not in this assembly.
        var source = typeof(SM9010XClass).Assembly.GetType(names.Split('\0')[0], true);
        Assert.Equal(typeof(_DSM9010XEvents), source);
        Assert.Equal(new Guid("18014424-20E7-11D8-B60A-00E04C9582BD"), source.GUID);
        var events = typeof(_DSM9010XEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        Assert.Equal(typeof(_DSM9010XEvents), events.SourceInterface);
        Assert.Equal("_DSM9010XEvents_EventProvider", events.EventProvider.Name);
    }

    [Fact]
    public void DisposingAProviderThatNeverConnectedReleasesNothing()
    {
        // Both Container methods throw. The test therefore passes only if neither constructing nor
        // disposing the provider calls them.
        var provider = (IDisposable)Activator.CreateInstance(
            typeof(_DSM9010XEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, new Container());
        Assert.IsAssignableFrom<_DSM9010XEvents_Event>(provider);
        provider.Dispose();
    }

    class Container : IConnectionPointContainer
    {
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => throw new NotSupportedException();
    }
}
