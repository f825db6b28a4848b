using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;

namespace TeldeLia.Tests;

public class StubsTests
{
	private sealed record Point(int X, int Y);

	// Models declare states as `=>` properties, like MainModel (a record: equal owners must not share states).
	private sealed record Owner
	{
		public IState<Point> Position => State<Point>.Value(this, () => new Point(1, 2));
	}

	private sealed class BindableOwner : BindableViewModelBase
	{
		public BindableOwner(Owner owner) => Position = new BindablePoint(Property("Position", owner.Position));

		public BindablePoint Position { get; }
	}

	private sealed class BindablePoint : Bindable<Point>
	{
		private readonly Bindable<int> _x;

		public BindablePoint(BindablePropertyInfo<Point> property) : base(property, bindToUI: true)
			=> _x = new Bindable<int>(Property("X", p => p?.X ?? 0, (p, x) => p with { X = x }));

		public int X { get => _x.GetValue(); set => _x.SetValue(value); }
	}

	[Fact]
	public async Task A_state_is_kept_per_owner_and_property_and_bound_both_ways()
	{
		var owner = new Owner();
		Assert.Same(owner.Position, owner.Position);
		Assert.NotSame(owner.Position, new Owner().Position);

		var bindable = new BindableOwner(owner);
		var ownerChanges = new List<string>();
		var memberChanges = new List<string>();
		bindable.PropertyChanged += (_, e) => ownerChanges.Add(e.PropertyName!);
		bindable.Position.PropertyChanged += (_, e) => memberChanges.Add(e.PropertyName!);

		await owner.Position.SetAsync(new Point(5, 6));
		Assert.Equal(["Position"], ownerChanges);
		Assert.Equal(["X"], memberChanges);
		Assert.Equal(5, bindable.Position.X);

		bindable.Position.X = 9;
		Assert.Equal(new Point(9, 6), await owner.Position);
	}

	[Fact]
	public void A_command_runs_only_for_a_parameter_its_CanExecute_accepts()
	{
		var runs = new List<object>();
		var command = new AsyncCommand("C", [new CommandConfig { CanExecute = p => p is string, Execute = async (p, ct) => runs.Add(p) }],
			Command.DefaultErrorHandler, SourceContext.GetOrCreate(this));

		Assert.False(command.CanExecute(null));
		command.Execute(null);
		command.Execute(3);
		command.Execute("a");
		Assert.Equal(["a"], runs);
	}
}
