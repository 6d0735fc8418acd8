#!/usr/bin/env bash
# Builds, then runs the tests under Xvfb inside network namespaces of their own, so that no packet
# of a test reaches a real network. Run as root. camlan is the PC (10.99.0.2/24, and 10.99.0.3/24 so
# that a camera answers on two addresses); camgw is the rest of the LAN: the gateway and DNS
# 10.99.0.1, and a host answering on 10.99.0.21.
set -euo pipefail
cd "$(dirname "$0")"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build Singal_Form_Search_Tool.Tests.csproj

ip netns del camlan 2>/dev/null || true
ip netns del camgw 2>/dev/null || true
ip netns add camlan
ip netns add camgw
ip link add camveth0 netns camlan type veth peer name camveth1 netns camgw
ip -n camlan link set lo up
ip -n camlan addr add 10.99.0.2/24 dev camveth0
ip -n camlan addr add 10.99.0.3/24 dev camveth0
ip -n camlan link set camveth0 up
ip -n camgw addr add 10.99.0.1/24 dev camveth1
ip -n camgw addr add 10.99.0.21/24 dev camveth1
ip -n camgw link set camveth1 up
ip -n camlan route add default via 10.99.0.1
mkdir -p /etc/netns/camlan
echo "nameserver 10.99.0.1" > /etc/netns/camlan/resolv.conf

ip netns exec camlan xvfb-run -a dotnet test --no-build Singal_Form_Search_Tool.Tests.csproj "$@"
