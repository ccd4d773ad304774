#!/usr/bin/env bash
# What the PriraLor installer does on Windows: create the program's registry key
# (HKCU\Software\Jalvemex\PriraLor 2.1.6\Settings); the program refuses to start without it.
set -e
csharp -e 'Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Jalvemex\PriraLor 2.1.6\Settings").Close();'
